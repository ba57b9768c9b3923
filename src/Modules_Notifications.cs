/*
 * Holds one internal notification row: an int id, a module name, a subject, a body, a priority, a
 * date stored as text, and pop-up and read flags.
 */
namespace Models
{
    class Modules_Notifications
    {
        int _id;
        string _module_name;
        string _subject;
        string _body;
        int _priority;
        string _date;
        /// <summary>
        /// Both flags default to false, so a new instance reads as unread and not pop-up until they
        /// are set.
        /// </summary>
        bool _isNotificationPopUp;
        bool _isRead;

        public int id { get => _id; set => _id = value; }
        public string module_name { get => _module_name; set => _module_name = value; }
        public string subject { get => _subject; set => _subject = value; }
        public string body { get => _body; set => _body = value; }
        public int priority { get => _priority; set => _priority = value; }
        public string date { get => _date; set => _date = value; }
        public bool isNotificationPopUp { get => _isNotificationPopUp; set => _isNotificationPopUp = value; }
        public bool isRead { get => _isRead; set => _isRead = value; }
    }
}
