/*
 * Copies a password-protected SQLite database, opens the copy with a fixed password, compacts it
 * with VACUUM, clears its password, writes the result as skfpdb.db in the root directory, then
 * deletes both the copy and the source. The exit code reports the outcome: 5 when skfpdb.db
 * already exists, 2 for a missing file, a failed copy or an unexpected error, 1 when opening
 * fails, 4 when clearing the password fails, and 0 on success. Most failures also write their
 * message to a ttt*.txt file in the program's base directory.
 */
using System;
using System.Data.SQLite;
using System.IO;

namespace clep
{
    class Program
    {
        static int Main(string[] args)
        {


            Console.WriteLine("启动clep.exe");

            SQLiteConnection conn = null;

            //程序当前路径（去掉文件，只有目录+runtime）
            string demoPath = AppDomain.CurrentDomain.BaseDirectory;
            //根路径
            string rootPath = Path.GetDirectoryName(demoPath.TrimEnd('\\', '/'));
            //要处理的数据库
            string dbpath = rootPath + @"\cc3268.dll";


            // An argument replaces both defaults: it becomes the database path, and its directory
            // becomes the root. For example, C:\data\x.db gives rootPath C:\data. Without an
            // argument, the root is the parent of the base directory.
            if (args.Length > 0)
            {
                rootPath = Path.GetDirectoryName(Path.GetFullPath(args[0])).TrimEnd('\\');
                Console.WriteLine("rootPath：" + rootPath);
                dbpath = args[0];
            }

            //如果存在skfpdb.db ，则不进行加密解密，直接返回
            if (File.Exists(rootPath + @"\skfpdb.db") == true)
            {
                // An existing skfpdb.db is treated as finished output, so the program returns
                // before touching any file.
                return 5;
            }

            //如果目标数据库不存在，则返回
            if (File.Exists(dbpath) == false)
            {
                File.WriteAllText(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\') + @"\ttt1.txt", dbpath);
                Console.WriteLine("数据库文件不存在：" + dbpath);
                return 2;
            }

            // srcPath keeps the original path because dbpath is switched to the copy below, and
            // the source is deleted at the end.
            string srcPath = dbpath;
            //复制一份temp19926.db
            try
            {
                Console.WriteLine("复制一份cc3268.dll，名字为：temp19926.db"+dbpath);
                // Working on a copy leaves the source intact if a later step fails. The overwrite
                // flag replaces a leftover temp19926.db.
                File.Copy(dbpath, rootPath + @"\temp19926.db", true);
                dbpath = rootPath + @"\temp19926.db";
            }
            catch (Exception e)
            {
                Console.WriteLine("复制一份cc3268.dll，名字为：temp19926.db失败" + dbpath);
                File.WriteAllText(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\') + @"\ttt7.txt", e.Message);
                return 2;
            }

            // 更改密码

            string connstr = "Data Source =" + dbpath + "; password=DB_PASSWORD_PLACEHOLDER";
            // result stays 2 unless skfpdb.db is written, so the finally block records failure for
            // every earlier exit inside the try.
            int result = 2;//默认错误
            Console.WriteLine("数据库路径：" + dbpath);
            try
            {
                try
                {
                    conn = new SQLiteConnection(connstr);
                    conn.Open();
                }
                catch (Exception e)
                {
                    File.WriteAllText(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\') + @"\ttt2.txt", e.Message);
                    Console.WriteLine(e.Message);
                    // This return still runs the finally block, which records 2 in ttt6.txt.
                    return 1;
                }

                using (var dbCmd = conn.CreateCommand())
                {
                    string commandText = @"vacuum";
                    try
                    {
                        dbCmd.CommandText = commandText;
                        dbCmd.ExecuteNonQuery();
                        Console.WriteLine("清理成功");
                    }
                    catch (Exception e)
                    {
                        // A VACUUM failure is only logged. The password is still cleared
                        // afterwards.
                        File.WriteAllText(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\') + @"\ttt3.txt", e.Message);
                        Console.WriteLine(e.Message);
                    }
                }
                //修改密码为空，也就是删除密码
                try
                {

                    // Setting an empty password removes the encryption, so the copy can then be
                    // opened without any password.
                    conn.ChangePassword("");
                }
                catch (Exception e)
                {
                    if (conn != null)
                    {
                        conn.Close();
                    }
                    File.WriteAllText(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\') + @"\ttt4.txt", e.Message);
                    Console.WriteLine(e.Message);
                    // The finally block also runs here and records 2, not 4, in ttt6.txt.
                    return 4;
                }

                conn.Close();


                Console.WriteLine("删除密码成功");

                // 重命名数据库文件
                SQLiteConnection.ClearAllPools();

                // Closing the connection and clearing the pool first releases pooled handles on
                // temp19926.db before it is copied and deleted.
                File.Copy(dbpath, rootPath + @"\skfpdb.db", true);
                // Success is fixed as soon as skfpdb.db exists. Failed deletions below only log
                // and do not change the result.
                result = 0;
                try
                {
                    File.Delete(dbpath);
                    // If deleting the temp copy throws, this line is skipped and the source file
                    // is kept.
                    File.Delete(srcPath);
                }
                catch (Exception e)
                {//最后删除文件出错，啥都不影响
                    Console.WriteLine("最后删除文件出错，啥都不影响:" + e.Message);
                    File.WriteAllText(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\') + @"\ttt8.txt", e.Message);

                }

                Console.WriteLine("重命名数据库成功");


            }
            catch (Exception e)
            {
                result = 2;
                File.WriteAllText(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\') + @"\ttt5.txt", e.Message);
                Console.WriteLine("失败：" + e);
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }
                // This runs for every exit after the copy step, including the early returns above,
                // so ttt6.txt holds the final code.
                File.WriteAllText(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\') + @"\ttt6.txt", result.ToString());
                Console.WriteLine("退出clep.exe");
            }
            return result;
        }
    }
}
