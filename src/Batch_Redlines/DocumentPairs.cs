/*
 * Holds one comparison job: the original, modified and output redline file paths, plus a
 * redlineType string that RedlineHandler matches to choose its argument template.
 */
namespace Batch_Redlines
{
    public class DocumentPairs
    {
		public string originalDocumentFilesystem
		{
			get; set;
		}
		public string originalDocumentFullPath
		{ 
			get; set;
		}

		public string modifiedDocumentFilesystem
		{
			get; set;
		}
		public string modifiedDocumentFullPath
		{
			get; set;
		}
		public string redlineDocumentFullPath
		{
			get; set;
		}
		
			

		/// <summary>
		/// RedlineHandler knows only "Redline" and "Change Pages"; any other value leaves the
		/// command-line arguments empty.
		/// </summary>
		public string redlineType
		{
			get; set;
		}

		public DocumentPairs(string originalDocumentFilesystem, string originalDocumentFullPath, string modifiedDocumentFullPath, string redlineDocumentFullPath, string redlineType)
		{
			this.originalDocumentFilesystem = originalDocumentFilesystem;
			this.originalDocumentFullPath = originalDocumentFullPath;
			modifiedDocumentFilesystem = modifiedDocumentFilesystem;
			this.modifiedDocumentFullPath = modifiedDocumentFullPath;
			this.redlineDocumentFullPath = redlineDocumentFullPath;
			this.redlineType = redlineType;
		}

    }
}
