/*
 * Provides helpers for plain files: counting and comparing line counts, turning a path into one
 * relative to a directory, interleaving two files line by line into a third, and uploading a file
 * over FTP. The methods share no state. CompareFile builds on NumberOfLines. UploadToFTP reads the
 * server address from application settings and joins it with the remote path.
 */
namespace Alritec.Framework.Plugin.Core.ExcelXml.Extensions
{
    using Alritec.Framework.Plugin.Core.Properties;
    using System;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.IO;
    using System.Net;

    [SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters", MessageId="System.Diagnostics.Debug.WriteLine(System.String)"), SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters", MessageId="System.Diagnostics.Debug.Write(System.String)"), SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId="1"), SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId="0"), SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification="16 virtual methods (grouped by system rather than type of issue)")]
    public static class FileExtensions
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static int CompareFile(string firstFile, string secondFile)
        {
            // A positive result means the first file has more lines; with 10 and 7 lines the
            // result is 3. A missing file counts as zero lines, so a missing file and an empty one
            // compare equal.
            return NumberOfLines(firstFile) - NumberOfLines(secondFile);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static string GetRelativePath(string fromDirectory, string toPath)
        {
            // Roots are compared ignoring case, so "c:\" and "C:\" match, while "C:\" and "D:\"
            // differ and toPath comes back unchanged, since no relative path spans two roots.
            bool flag = string.Compare(Path.GetPathRoot(fromDirectory), Path.GetPathRoot(toPath), StringComparison.OrdinalIgnoreCase) != 0;
            if (flag)
            {
                return toPath;
            }
            else
            {
                var relativePath = Strings.MakeRelativePath(fromDirectory, toPath);
                return relativePath;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static bool MergeFiles(string firstFile, string secondFile, string mergedFile)
        {
            using (StreamReader streamReader = new StreamReader(firstFile))
            {
                using (StreamReader streamReader2 = new StreamReader(secondFile))
                {
                    using (StreamWriter streamWriter = new StreamWriter(mergedFile))
                    {
                        string firstLine;
                        string secondLine;
                        // The && ends the loop as soon as either reader returns null, so lines
                        // left in the longer file are not written; with 5 and 3 lines the output
                        // holds 6.
                        while (((firstLine = streamReader.ReadLine()) != null) && ((secondLine = streamReader2.ReadLine()) != null))
                        {
                            streamWriter.WriteLine(firstLine);
                            streamWriter.WriteLine(secondLine);
                        }
                    }
                }
            }
            // The result is true whenever the method returns; an open or write failure surfaces as
            // an exception from the streams.
            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static int NumberOfLines(string fileName)
        {
            int num = 0;
            bool flag = File.Exists(fileName);
            if (flag)
            {
                StreamReader reader = File.OpenText(fileName);
                try
                {
                    // Peek returns -1 at the end of the stream, so each pass counts one line
                    // before reading it; "a\nb\n" counts 2 and an empty file counts 0.
                    while (reader.Peek() > -1)
                    {
                        num++;
                        reader.ReadLine();
                    }
                }
                finally
                {
                    if (reader != null)
                    {
                        reader.Dispose();
                    }
                }
                return num;
            }
            else
            {
                return num;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void UploadToFTP(string filePath, string remotePath, string logOn, string password)
        {
            // A null or empty filePath returns without building a request or contacting the
            // server.
            if (!string.IsNullOrEmpty(filePath))
            {
                FileInfo info = new FileInfo(filePath);
                string ftpServer = Settings.Default.FTPServer.ToString().ToLower().Trim()
;
                remotePath = remotePath.Replace('\\', '/');
                string uri = ftpServer + "/" + remotePath.ToLower().Trim();
                FtpWebRequest request = (FtpWebRequest) WebRequest.Create(new Uri(uri));
                request.Method = WebRequestMethods.Ftp.UploadFile;
                // Binary mode sends the file bytes as they are, without line-ending conversion.
                request.UseBinary = true;
                request.Credentials = new NetworkCredential(logOn, password);
                using (Stream stream = request.GetRequestStream())
                {
                    int num;
                    byte[] buffer = new byte[0x10];
                    using (FileStream stream2 = info.OpenRead())
                    {
                        // Copies the file into the request stream in chunks of up to 16 bytes
                        // until Read returns 0, writing only the count actually read each time.
                        while ((num = stream2.Read(buffer, 0, buffer.Length)) > 0)
                        {
                            stream.Write(buffer, 0, num);
                        }
                    }
                }
            }
        }

    }
}
