/*
 * FPZL and FPHM are ints, FPDM a string; unset ints read 0.
 */
namespace Alritec.FTaxBase.Djgl
{
	public class D1302Input
	{
		public int FPZL
		{
			get;
			set;
		}

		public string FPDM
		{
			get;
			set;
		}

		public int FPHM
		{
			get;
			set;
		}
	}
}
