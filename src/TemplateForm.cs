/*
 * Pairs a user identifier with a message text, both kept as strings.
 */
using System.Web;

namespace Models
{
    public class TemplateForm
    {
        public string UserId { get; set; }
        public string Message { get; set; }
    }
}
