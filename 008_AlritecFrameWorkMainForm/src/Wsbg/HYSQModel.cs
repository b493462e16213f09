/*
 * Plain data holder with two groups of three strings, Hysqdm and Hysqmc, each having a _name
 * value, a current value and an _old value. Every property just reads or writes its backing field
 * with no checks, so any value may be null until a caller sets it.
 */
namespace Alritec.Framework.MainForm.Wsbg
{
    public class HYSQModel
    {
        private string hysqdm_name;
        private string hysqdm;
        private string hysqdm_old;
        private string hysqmc_name;
        private string hysqmc;
        private string hysqmc_old;

        public string Hysqdm_name
        {
            get { return hysqdm_name; }
            set { hysqdm_name = value; }
        }

        public string Hysqdm
        {
            get { return hysqdm; }
            set { hysqdm = value; }
        }

        public string Hysqdm_old
        {
            get { return hysqdm_old; }
            set { hysqdm_old = value; }
        }

        public string Hysqmc_name
        {
            get { return hysqmc_name; }
            set { hysqmc_name = value; }
        }

        public string Hysqmc
        {
            get { return hysqmc; }
            set { hysqmc = value; }
        }

        public string Hysqmc_old
        {
            get { return hysqmc_old; }
            set { hysqmc_old = value; }
        }
    }
}
