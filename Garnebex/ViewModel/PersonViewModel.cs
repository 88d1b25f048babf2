/*
 * Wraps one Person record for display: SetPerson copies its fields, and derived display values are
 * computed as each source property is set. The setters for LastMoveSensor, LastMoveDate, Exited,
 * PhoneNumber, KeyAttribute and IsStabPerson recompute dependent values such as PlaceColor,
 * IsOnStreet, GroupTitle, DetailedText and the formatted titles. Those derived properties have
 * private setters and change only through their sources. Several derivations read other
 * properties, so the order of assignments in SetPerson decides which values they see.
 */
using System;

using Acr.UserDialogs;
using Common.CoreStandard.Converters;
using Common.CoreStandard.Helpers;
using Common.CoreStandard.Tools;
using Common.CoreStandard.ViewModel;
using Garnebex.Interfaces;
using Garnebex.Model;

using Garnebex.Properties;
using Garnebex.Repository;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace Garnebex.ViewModel
{
    public class PersonViewModel : BaseViewModel, ISearchResult
    {
        private string _name;

        public string Name { get => _name; set => SetPropertyChanged(ref _name, value); }

        private string _currentPlace;

        public string CurrentPlace { get => _currentPlace; set => SetPropertyChanged(ref _currentPlace, value); }

        private string _currentPlaceLocalized;

        public string CurrentPlaceLocalized { get => _currentPlaceLocalized; set => SetPropertyChanged(ref _currentPlaceLocalized, value); }

        private string _department;

        public string Department { get => _department; set => SetPropertyChanged(ref _department, value); }

        private string _lastMoveSensor;

        public string LastMoveSensor
        {
            get => _lastMoveSensor;
            // The sensor feeds both the colour and the on-street flag, so they are recomputed here
            // as well as when IsExited changes. A null or empty sensor makes the title show the
            // NoData text.
            set
            {
                SetPropertyChanged(ref _lastMoveSensor, value);
                PlaceColor = getPlaceColor();
                IsOnStreet = getIsOnStreet();
                LastMoveSensorTitle = !string.IsNullOrEmpty(LastMoveSensor) ? LastMoveSensor : Resources.NoData;
            }
        }

        private string _lastMoveSensorTitle;

        public string LastMoveSensorTitle { get => _lastMoveSensorTitle; private set => SetPropertyChanged(ref _lastMoveSensorTitle, value); }

        private DateTimeOffset _lastMoveDate;

        public DateTimeOffset LastMoveDate
        {
            get => _lastMoveDate;
            // MinValue marks a missing move time: the title then shows NoData, and DetailedText
            // falls back to the bare place. The derived values are recomputed on every assignment,
            // whatever SetPropertyChanged decides.
            set
            {
                SetPropertyChanged(ref _lastMoveDate, value);
                DetailedText = getDetailedText();
                LastMoveDateTitle = LastMoveDate != DateTimeOffset.MinValue ? LastMoveDate.ToString("dd.MM.yyyy HH:mm") : Resources.NoData;
            }
        }

        private string _lastMoveDateTitle;

        public string LastMoveDateTitle { get => _lastMoveDateTitle; private set => SetPropertyChanged(ref _lastMoveDateTitle, value); }

        private bool _isExited;

        public bool IsExited
        {
            get => _isExited;
            // Set only through Exited; the colour and on-street status are re-evaluated because
            // both combine this flag with LastMoveSensor.
            private set
            {
                SetPropertyChanged(ref _isExited, value);
                PlaceColor = getPlaceColor();
                IsOnStreet = getIsOnStreet();
            }
        }

        private int _exited;

        public int Exited
        {
            get => _exited;
            // Only the value 1 counts as away; any other number means present. GroupTitle reads
            // CurrentPlace, so CurrentPlace must already be set, as SetPerson ensures.
            set
            {
                SetPropertyChanged(ref _exited, value);
                IsExited = _exited == 1;
                GroupTitle = IsExited ? Resources.AbsentAtOffice : CurrentPlace;
            }
        }

        private bool _isOnStreet;

        public bool IsOnStreet { get => _isOnStreet; private set => SetPropertyChanged(ref _isOnStreet, value); }

        private string _groupTitle;

        public string GroupTitle { get => _groupTitle; private set => SetPropertyChanged(ref _groupTitle, value); }

        private string _phoneNumberFormatted;

        public string PhoneNumberFormatted { get => _phoneNumberFormatted; private set => SetPropertyChanged(ref _phoneNumberFormatted, value); }

        private string _phoneNumber;

        public string PhoneNumber
        {
            get => _phoneNumber;
            set
            {
                SetPropertyChanged(ref _phoneNumber, value);
                
                string phoneNumberFormatted;
                // A null number gives an empty display string, and any length other than exactly
                // 10 characters is shown unchanged.
                if (_phoneNumber == null)
                {
                    phoneNumberFormatted = string.Empty;
                }
                else if (_phoneNumber.Length != 10)
                {
                    phoneNumberFormatted = _phoneNumber;
                }
                else
                {
                    // Each Insert index counts the characters added by the previous steps. For
                    // example, 0123456789 becomes 0 (123456789, then 0 (12) 3456789, then 0 (12)
                    // 345 6789, then 0 (12) 345 67 89, and finally +380 (12) 345 67 89.
                    var phoneNumberText = _phoneNumber;
                    phoneNumberText = phoneNumberText.Insert(1, " (");
                    phoneNumberText = phoneNumberText.Insert(5, ") ");
                    phoneNumberText = phoneNumberText.Insert(10, " ");
                    phoneNumberText = phoneNumberText.Insert(13, " ");
                    phoneNumberText = phoneNumberText.Insert(0, "+38");
                    phoneNumberFormatted = phoneNumberText;
                }

                PhoneNumberFormatted = phoneNumberFormatted;
            }
        }

        private string _innerPhoneNumber;

        public string InnerPhoneNumber { get => _innerPhoneNumber; set => SetPropertyChanged(ref _innerPhoneNumber, value); }

        private string _email;

        public string Email { get => _email; set => SetPropertyChanged(ref _email, value); }

        private string _skype;

        public string Skype { get => _skype; set => SetPropertyChanged(ref _skype, value); }

        private bool _hasKey;

        public bool HasKey { get => _hasKey; private set => SetPropertyChanged(ref _hasKey, value); }

        private string _keyImage;

        public string KeyImage { get => _keyImage; private set => SetPropertyChanged(ref _keyImage, value); }

        private string _keyAttribute;

        public string KeyAttribute
        {
            get => _keyAttribute;
            set
            {
                // Only the exact string "+" counts as having a key; the key column is 25 wide with
                // the key icon and 10 wide with the empty one.
                SetPropertyChanged(ref _keyAttribute, value);
                HasKey = _keyAttribute == "+";
                KeyImage = HasKey ? "ic_key.png" : "ic_empty.png";
                KeyDetailsWidth = new GridLength(HasKey ? 25 : 10);
            }
        }

        public string KeyOwner { get; private set; }

        private GridLength _keyDetailsWidth;

        public GridLength KeyDetailsWidth { get => _keyDetailsWidth; private set => SetPropertyChanged(ref _keyDetailsWidth, value); }

        private bool _isStabPerson;

        public bool IsStabPerson
        {
            get => _isStabPerson;
            // DetailedText is recomputed here because SetPerson assigns this flag after
            // LastMoveDate; without that, the text built earlier would ignore the flag.
            set
            {
                SetPropertyChanged(ref _isStabPerson, value);
                DetailedText = getDetailedText();
            }
        }

        private bool _isGroupPerson;

        public bool IsGroupPerson
        {
            get => _isGroupPerson;
            set => SetPropertyChanged(ref _isGroupPerson, value);
        }

        private Color _placeColor;

        public Color PlaceColor { get => _placeColor; private set => SetPropertyChanged(ref _placeColor, value); }

        private string _detailedText;

        public string DetailedText { get => _detailedText; private set => SetPropertyChanged(ref _detailedText, value); }

        private string _userId;

        public string UserId { get => _userId; set => SetPropertyChanged(ref _userId, value); }

        private string _photoUrl;

        public string PhotoUrl { get => _photoUrl; set => SetPropertyChanged(ref _photoUrl, value); }

        private string _birthday;

        public string Birthday { get => _birthday; set => SetPropertyChanged(ref _birthday, value); }

        /// <summary>
        /// Present people are black, absent people with a recorded sensor are red, and absent
        /// people with no sensor are gray.
        /// </summary>
        private Color getPlaceColor()
        {
            if (!IsExited)
                return Color.Black;

            if (!string.IsNullOrEmpty(LastMoveSensor))
                return Color.Red;

            return Color.Gray;
        }

        /// <summary>
        /// True in exactly the case that getPlaceColor paints red.
        /// </summary>
        private bool getIsOnStreet()
        {
            return IsExited && !string.IsNullOrEmpty(LastMoveSensor);
        }

        /// <summary>
        /// Stab people get no text, and a missing date gives just the place. Otherwise the move
        /// time is prefixed in brackets: HH:mm for today, the Yesterday label plus HH:mm for
        /// yesterday, and the short date converter's output for anything older.
        /// </summary>
        private string getDetailedText()
        {
            if (IsStabPerson)
                return string.Empty;

            if (LastMoveDate == DateTimeOffset.MinValue)
            {
                return CurrentPlace;
            }

            string timeText;
            // Only calendar days are compared, using the device's local date against the already
            // localized move date.
            if (DateTimeOffset.Now.Date == LastMoveDate.Date)
            {
                timeText = LastMoveDate.ToString("HH:mm");
            }
            else if (DateTimeOffset.Now.Date.AddDays(-1) == LastMoveDate.Date)
            {
                timeText = string.Format("{0} {1:HH:mm}", Resources.Yesterday, LastMoveDate);
            }
            else
            {
                // Older dates go through the shared short-date converter, which receives only the
                // DateTime; its other arguments are null.
                timeText = (string)new DateToStringShort().Convert(LastMoveDate.DateTime, null, null, null);
            }
            return $"[{timeText}] {CurrentPlace}";
        }

        /// <summary>
        /// The order matters: CurrentPlace is set before LastMoveDate and Exited, which read it,
        /// and LastMoveSensor is set before Exited so that the colour sees both inputs.
        /// IsStabPerson comes late but recomputes DetailedText itself.
        /// </summary>
        public void SetPerson(Person person, string photo)
        {
            Name = person.Name;
            CurrentPlace = person.CurrentPlace;
            // A fixed server text, compared case-insensitively, is replaced by the localized
            // absent label; any other place passes through unchanged.
            CurrentPlaceLocalized = string.Equals(person.CurrentPlace, "Отсутствует в офисе", StringComparison.OrdinalIgnoreCase)
                ? Resources.AbsentAtOffice
                : person.CurrentPlace;
            Department = person.Department;
            LastMoveSensor = person.LastMoveSensor;
            // Converted to local time so that the today/yesterday checks and the dd.MM.yyyy HH:mm
            // title follow the device's clock.
            LastMoveDate = person.LastMoveDate.ToLocalTime();
            Exited = person.Exited;
            PhoneNumber = person.PhoneNumber;
            InnerPhoneNumber = person.InnerPhoneNumber;
            Email = person.Email;
            Skype = person.Skype;
            KeyAttribute = person.HasKey;
            KeyOwner = person.KeyOwner;
            IsStabPerson = person.IsStabPerson;
            IsGroupPerson = person.IsGroupPerson;
            UserId = person.UserId;
            // A missing photo falls back to a bundled placeholder image name; otherwise the value
            // is turned into a URL by GetContentFileUrl.
            PhotoUrl = string.IsNullOrEmpty(photo) ? "user_photo.png" : photo.GetContentFileUrl();
            Birthday = person.Birthday;
        }
    }
}
