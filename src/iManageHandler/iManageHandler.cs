/*
 * Offers two static helpers. One uses user32 to find the window titled "Workshare Compare" and
 * sends its "OK" child button a BM_CLICK. The other checks that copied text alternates name lines
 * and link lines.
 */
using System;
using System.IO;
using System.Linq.Expressions;
using System.Runtime.InteropServices;
using System.Windows.Automation;
using System.Windows.Forms;

namespace iManageHandler
{
    public class iManageHandler
    {
		const UInt32 BM_CLICK = 0x00F5; 


		[DllImport("user32.dll", SetLastError = true)]
		static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

		[DllImport("user32.dll")]
		static extern IntPtr FindWindowEx(IntPtr hwndParent, IntPtr hwndChildAfter,
											   string lpszClass, string lpszWindow);

		[DllImport("user32.dll", CharSet = CharSet.Auto)]
		public static extern IntPtr SendMessage(IntPtr hWnd, uint msg, int wParam, int lParam);


		public static void clickiManageSaveButtonInWorkShare(object sender, EventArgs e)
		{
			IntPtr takewindow = FindWindow(null, "Workshare Compare");
			IntPtr saveButton = FindWindowEx(takewindow, IntPtr.Zero, null, "OK");
			SendMessage(saveButton, BM_CLICK, 0, 0);
		}

		public static bool ConfirmTextIsFromWebApp(string copiedText)
		{
			// Counts newline characters, so text must end with a newline: "a\nlink\n" gives 2 and
			// passes, while "a\nlink" gives 1 and is rejected.
			int copiedCount = copiedText.Split('\n').Length - 1;
			if (copiedCount % 2 == 0)
			{
				using (StringReader stringReader = new StringReader(copiedText))
				{
					string line = string.Empty;
					do
					{
						// Lines are read in pairs: the first line of each pair is skipped, and the
						// second must contain the link prefix; a missing second line rejects the
						// text.
						line = stringReader.ReadLine();
						if (line != null)
						{
							string linkToAssess = stringReader.ReadLine();
							if (linkToAssess == null || !(linkToAssess.Contains(@"https://docs.example/work/link/d/")))
							{
								return false;
							}
						}

					} while (line != null);
				}
			}
			else
			{
				return false;
			}


			return true;
		}
		public string getDocName(int docNumber)
		{	
			string returnedFileName = "";
			return returnedFileName;

		}






	}

	public class DMSDomain
    {
        public DMSDomain()
        {

        }

    }
}
