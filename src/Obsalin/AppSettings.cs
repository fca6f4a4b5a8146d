namespace Obsalin {
    /// <summary>
    /// Holds user-editable settings; the constructor gives every string an empty value rather than
    /// null, so code reading them without a null check gets "" until something assigns them.
    /// </summary>
    public class AppSettings {
        public string PhoneFormat { get; set; }
        public string FilterPhoneInitial { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }

        public bool IsSaveOnlyHasPhone { get; set; }

        /// <summary>
        /// Each interval is a Min/Max pair defaulting to 1 and 3; nothing here checks that Min
        /// stays at or below Max, so code using a pair must keep that order itself.
        /// </summary>
        public int IntervalListMin { get; set; }
        public int IntervalListMax { get; set; }

        public int IntervalNextPageMin { get; set; }
        public int IntervalNextPageMax { get; set; }

        public int IntervalDetailMin { get; set; }
        public int IntervalDetailMax { get; set; }

        public string FilterUrls { get; set; }

        public AppSettings() {
            PhoneFormat = "";
            FilterPhoneInitial = "";
            Username = "";
            Password = "";
            IsSaveOnlyHasPhone = false;
            IntervalListMin = 1;
            IntervalListMax = 3;
            IntervalNextPageMin = 1;
            IntervalNextPageMax = 3;
            IntervalDetailMin = 1;
            IntervalDetailMax = 3;

            // Verbatim string holding one path per line; the separator is whatever line ending the
            // source file uses, so splitting should accept both "\r\n" and "\n".
            FilterUrls = @"/users/profile/
/users/edit
/users/verification-documents
/users/choice-operator
/users/connecting-register
/users/showroom
/users/report
/users/delete-account
/users/banned
/users/premium
/users/paid
/users/code
/users/connecting
/users/messages
/users/settings
/users/favorites
/users/default-images-settings";
        }
    }

    public class IndonetworkUser {
        public IndonetworkUserData data { get; set; }
    }

    public class IndonetworkUserData {
        public string about { get; set; }

        public bool anonymous { get; set; }

        public bool has_phone { get; set; }

        public int id { get; set; }

        public IndonetworkUserImages[] images { get; set; }

        public bool is_banned { get; set; }

        public bool is_business { get; set; }

        public bool is_phone_visible { get; set; }

        public string lang { get; set; }

        /// <summary>
        /// Typed as object, so its shape is left open rather than fixed to a class.
        /// </summary>
        public object locations { get; set; }

        public string name { get; set; }

        public bool name_provided { get; set; }

        public string phone { get; set; }

        public IndonetworkShowroomAddress showroom_address { get; set; }

        public string verification_status { get; set; }
    }

    /// <summary>
    /// This class and IndonetworkShowroomAddress have no members, so their instances hold no
    /// values.
    /// </summary>
    public class IndonetworkUserImages {
    }

    public class IndonetworkShowroomAddress {
    }
}
