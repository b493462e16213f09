namespace Alritec.Framework.Dao
{
    public class BaseDAOFactory
    {
        /// <summary>
        /// The program's SQLite database, in the program's folder (|DataDirectory|); logconfig.xml's
        /// AdoNetAppender writes the log table into the same file.
        /// </summary>
        public static string ConnectionString = "Data Source=|DataDirectory|/Alritec.db";

        public static IBaseDAO GetBaseDAOSQLite()
        {
            return new BaseDAOSQLite(ConnectionString);
        }
    }

    public class DbAccess
    {
        public static IBaseDAO GetBaseDAO()
        {
            return BaseDAOFactory.GetBaseDAOSQLite();
        }
    }
}
