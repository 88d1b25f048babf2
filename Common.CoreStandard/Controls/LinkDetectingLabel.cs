using System.Linq;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace Common.CoreStandard.Controls
{
    public enum LinkType
    {
        None,
        Phone,
        Email
    }

    /// <summary>
    /// A label whose text is a phone number or an e-mail address: a tap opens the dialler (tel:
    /// with the number's digits, keeping a leading +) or the mail app (mailto:).
    /// </summary>
    public class LinkDetectingLabel : Label
    {
        public static readonly BindableProperty DataLinkTypeProperty =
            BindableProperty.Create(nameof(DataLinkType), typeof(LinkType), typeof(LinkDetectingLabel), LinkType.None);

        public LinkDetectingLabel()
        {
            GestureRecognizers.Add(new TapGestureRecognizer { Command = new Command(OpenLink) });
        }

        public LinkType DataLinkType
        {
            get { return (LinkType)GetValue(DataLinkTypeProperty); }
            set { SetValue(DataLinkTypeProperty, value); }
        }

        public async void OpenLink()
        {
            string uri = null;
            if (DataLinkType == LinkType.Phone)
            {
                var digits = new string((Text ?? "").Where(char.IsDigit).ToArray());
                uri = digits.Length > 0 ? "tel:" + ((Text ?? "").TrimStart().StartsWith("+") ? "+" : "") + digits : null;
            }
            else if (DataLinkType == LinkType.Email && !string.IsNullOrWhiteSpace(Text))
            {
                uri = "mailto:" + Text.Trim();
            }
            if (uri == null)
            {
                return;
            }
            try
            {
                await Launcher.OpenAsync(uri);
            }
            catch
            {
            }
        }
    }
}
