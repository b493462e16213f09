/*
 * Pairs a cancel-or-exception kind with arbitrary user data.
 */
using System;

namespace Alritec.Framework.MainForm.UpDown
{
	public enum CancleStyle
	{
		Cancle = 1,
		Exception
	}

	public struct BackWorkCancleStyle
	{
		public CancleStyle CanclType;

		public object UserData;
	}
}
