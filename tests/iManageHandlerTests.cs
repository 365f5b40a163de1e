/*
 * Checks that ConfirmTextIsFromWebApp accepts only whole filename-and-link line pairs, with LF or
 * CRLF endings, a trailing newline and a link of the expected form.
 */
using Xunit;

namespace Tests
{
	public class iManageHandlerTests
	{
		[Theory]
		[InlineData("Lease.docx\nhttps://docs.example/work/link/d/1\nMemo.docx\nhttps://docs.example/work/link/d/2\n", true)]
		[InlineData("Lease.docx\r\nhttps://docs.example/work/link/d/1\r\n", true)]
		[InlineData("Lease.docx\nhttps://docs.example/work/link/d/1\nMemo.docx\n", false)]
		[InlineData("Lease.docx\nhttps://example.com/Lease.docx\n", false)]
		[InlineData("Lease.docx\nhttps://docs.example/work/link/d/1\nMemo.docx", false)]
		public void ConfirmTextIsFromWebApp(string copiedText, bool fromWebApp)
		{
			Assert.Equal(fromWebApp, iManageHandler.iManageHandler.ConfirmTextIsFromWebApp(copiedText));
		}
	}
}
