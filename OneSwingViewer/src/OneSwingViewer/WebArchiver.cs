/*
 * Keeps one shared archiver that builds a per-user archive folder under local application data,
 * creating it if absent, and makes timestamped .mht file names inside it; the folder is deleted
 * when the instance is finalized.
 */
using System;
using System.Web;
using System.Windows.Forms;
using JP.JalmeTia.OneSwingViewer;
using System.IO;

namespace OneSwingViewer
{
	public class WebArchiver
	{
		private const string DATE_FORMAT = "yyyyMMddHHmmss";
		private const string DIR_ARCHIVE = @"archive\";

		private static object lockObj = new object( );
		private static WebArchiver webArchiver = null;

		public static WebArchiver getInstance( )
		{
			// The lock makes concurrent first calls create only one instance.
			lock( lockObj ) {
				if( webArchiver == null ){
					webArchiver = new WebArchiver( );
				}
			}
			return webArchiver;
		}

		/// <summary>
		/// Archive path ending in a backslash, or empty if building it failed; getFileName prepends
		/// it directly.
		/// </summary>
		private string directryName = "";

		private WebArchiver( )
		{
			directryName = this.getDirectryName( );
		}

		~WebArchiver( )
		{
			// Recursively removes the archive folder; errors are swallowed so the finalizer never
			// throws.
			try {
				if(System.IO.Directory.Exists( directryName)){
					System.IO.Directory.Delete( directryName, true );
				}
			}
			catch( Exception ){
			}
			
		}

		/// <param name="info">検索条件</param>
		public bool createMht( SearchCondInfo info )
		{
			CDO.Message cdoMessage = new CDO.MessageClass();
			ADODB.Stream adodbStream = null;
			bool retCreateMhtFile = true;

			try {

			}
			finally{
				// Closes the stream only if it was assigned.
				if( adodbStream != null){
					adodbStream.Close( );
				}
			}
			return retCreateMhtFile;
		}

		private string getFileName( )
		{
			System.Text.StringBuilder buf = new System.Text.StringBuilder( );
			buf.Append( directryName );
			// DATE_FORMAT gives 14 digits from year to second, so calls within the same second
			// repeat a name.
			buf.Append( System.DateTime.Now.ToString( DATE_FORMAT ) );
			buf.Append( ".mht" );
			return buf.ToString( );
		}

		private string getDirectryName( )
		{
			System.Text.StringBuilder buf = new System.Text.StringBuilder( );
			try {
				buf.Append( Environment.GetFolderPath( Environment.SpecialFolder.LocalApplicationData ) );
				buf.Append( @"\" );
				buf.Append( Application.CompanyName );
				buf.Append( @"\" );
				buf.Append( System.Windows.Forms.Application.ProductName );
				buf.Append( @"\" );
				buf.Append( WebArchiver.DIR_ARCHIVE );
			
				if( ! System.IO.Directory.Exists( buf.ToString( ))){
					System.IO.Directory.CreateDirectory( buf.ToString( ));
				}
			}
			catch( Exception ){
				// On any failure the path becomes empty.
				buf = new System.Text.StringBuilder();
			}
			
			return buf.ToString( );
		}
	}
}
