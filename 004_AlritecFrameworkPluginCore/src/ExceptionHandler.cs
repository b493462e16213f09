/*
 * Reports exceptions to the user through message boxes, choosing the text by overload: a
 * BaseException shows the text BaseExceptionHandlers builds, and any other exception shows a dump
 * of its details.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace Alritec.Framework.Plugin.Core
{
	public class ExceptionHandler
	{
		public static void HandleError(BaseException exception)
		{
			string s = BaseExceptionHandlers.HandleException(exception);
			// A null or empty result shows no message box.
			if (!string.IsNullOrEmpty(s))
			{
				MessageBox.Show(s, "错误", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}

		public static void HandleError(Exception exception)
		{
			StringBuilder s = new StringBuilder(4096);
			lock (s)
			{
				s.Append(exception.GetType().ToString());
				s.Append("\n");
				s.Append(exception.TargetSite);
				s.Append("\n");
				s.Append(exception.Message);
				s.Append("\n");
				s.Append(exception.StackTrace);
			}
			MessageBox.Show(s.ToString());
		}
	}
}
