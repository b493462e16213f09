/*
 * Exposes connection settings (Connstring, Dbname, SQLserver, Serverid and the private Serverip)
 * as properties, plus a SplitEntries helper that returns a list of strings. As written, every
 * getter returns null, every setter discards its value and every helper returns null, so the
 * private fields are never read or written here.
 */
using System.Collections.Generic;
namespace App.Invoicing
{
    internal class ConfigStore
    {
        private int cookie;
        private string conn;
        private string db;
        private string id;
        private string pwd;
        private string srv;
        public string Connstring {
            get{ return null; }
            set{}
        }
        public string Dbname {
            get{ return null; }
            set{}
        }
        public string SQLserver {
            get{ return null; }
            set{}
        }
        private string Serverip {
            get{ return null; }
            set{}
        }
        public string Serverid {
            get{ return null; }
            set{}
        }
        private string RefreshConn()
        {
            return null;
        }
        private string getconnstring()
        {
            return null;
        }
        public List<string> SplitEntries(string str1, string str2, bool flag)
        {
            return null;
        }
    }
}
