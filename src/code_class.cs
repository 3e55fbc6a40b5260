namespace GST_TOOL
{
    // What the login window hands on to the audit window.
    public class code_class
    {
        public static string server_url = "";
        public static string user_name = "";
        public static string password = "";
        public static string firm_name = "";
        public static string firm_name1 = "";
        public static string firm_database = "";
        public static string bill_series = "";
        public static int firm_id = 0;
    }
}
