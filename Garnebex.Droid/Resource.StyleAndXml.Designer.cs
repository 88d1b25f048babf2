#pragma warning disable 1591

namespace Garnebex.Droid
{
	public partial class Resource
	{
		
		public partial class Style
		{
			
			// aapt resource value: 0x7f090000
			public const int MyTheme = 2131296256;
			
			static Style()
			{
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Style()
			{
			}
		}
		
		public class Xml
		{
			
			// aapt resource value: 0x7f070000
			public const int file_paths = 2131165184;
			
			// aapt resource value: 0x7f070001
			public const int main_menu = 2131165185;
			
			// aapt resource value: 0x7f070002
			public const int xamarin_essentials_fileprovider_file_paths = 2131165186;
			
			static Xml()
			{
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Xml()
			{
			}
		}
	}
}
#pragma warning restore 1591
