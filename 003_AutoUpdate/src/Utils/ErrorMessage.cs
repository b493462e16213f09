/*
 * Static, process-wide storage for one error text, its title and their two integer colors.
 */
namespace AutoUpdate.Utils
{
    public class ErrorMessage
    {
        public static string Content { get; set; }

        public static string Title { get; set; }

        public static int ContentColor { get; set; }

        public static int TitleColor { get; set; }
    }
}
