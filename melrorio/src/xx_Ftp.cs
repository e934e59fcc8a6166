using System;
using System.Net;
using System.IO;

namespace melrorio {
    public class xx_Ftp {

        /// <summary>
        /// Uploads a file to the given destinationUri using ftp
        /// </summary>
        /// <param name="destinationUri">destination where to save file</param>
        /// <param name="sourceFilePath">source file which to follow to the server</param>
        /// <param name="warning">show warning or not</param>
        /// <param name="credentials">Network credentials to use (can be null)</param>
        /// <returns>true if succeeded</returns>
        public static bool UploadFile(Uri destinationUri, string sourceFilePath, bool warning, NetworkCredential credentials) {
            return UploadFile(destinationUri, sourceFilePath, warning, true, credentials);
        }


        /// <summary>
        /// Uploads a file to the given destinationUri using ftp
        /// </summary>
        /// <param name="destinationUri">destination where to save file</param>
        /// <param name="sourceFilePath">source file which to follow to the server</param>
        /// <param name="warning">show warning or not</param>
        /// <param name="usePassive">Use passive mode</param>
        /// <param name="credentials">Network credentials to use (can be null)</param>
        /// <returns>true if succeeded</returns>
        public static bool UploadFile(Uri destinationUri, string sourceFilePath, bool warning, bool usePassive, NetworkCredential credentials) {
            bool uploadSucceeded = false;
            try {
                var ftpWebRequest = WebRequest.Create(destinationUri) as FtpWebRequest;
                if(ftpWebRequest != null) {
                    if(credentials != null) {
                        ftpWebRequest.Credentials = credentials;
                    }
                    ftpWebRequest.Method = System.Net.WebRequestMethods.Ftp.UploadFile;
                    ftpWebRequest.Proxy = null;

                    ftpWebRequest.UsePassive = usePassive;

                    byte[] fileContent = File.ReadAllBytes(sourceFilePath);

                    ftpWebRequest.ContentLength = fileContent.Length;
                    
                    var requestStream = ftpWebRequest.GetRequestStream();
                    requestStream.Write(fileContent, 0, fileContent.Length);
                    requestStream.Close();

                    var response = ftpWebRequest.GetResponse() as FtpWebResponse;
                    if (response != null) {
                        var fullUri = new UriBuilder(ftpWebRequest.RequestUri);
                        fullUri.UserName = "Username";
                        if (credentials != null) {
                            fullUri.UserName = credentials.UserName;
                        }
                        fullUri.Password = "Password";

                        xx_Debug.Message("File '{0}' send to ftp location '{1}'. Received status: {2}, {3}", sourceFilePath, fullUri.Uri, response.StatusCode, response.StatusDescription);
                        response.Close();
                        uploadSucceeded = true;
                    }
                }
            } catch(Exception ex) {
                xx_Debug.Fail("Could not upload file", 15503, ex);
                if(warning) {
                    xx_BaseForm.ShowGeneralErrorMessagebox(ex);
                }
            }
            return uploadSucceeded;
        }

        /// <summary>
        /// Downloads a file from a ftp server
        /// </summary>
        /// <param name="sourceUri">source to retrieve file from</param>
        /// <param name="destionationFile">destionation where to save file</param>
        /// <param name="warning">display warning (if available) or not</param>
        /// <returns>true if succeeded</returns>
        public static bool DownloadFile(Uri sourceUri, string destionationFile, bool warning) {
            return DownloadFile(sourceUri, destionationFile, warning, null);
        }

        /// <summary>
        /// Deletes file from ftp (server)
        /// </summary>
        /// <param name="serverUri">Servername to delete file from</param>
        /// <param name="credentials">Credentials for ftp request</param>
        /// <returns>True if file is deleted</returns>
        public static bool DeleteFile(Uri serverUri, NetworkCredential credentials) {
            bool deleted = false;
            if(serverUri.Scheme == Uri.UriSchemeFtp) {
                try {
                    FtpWebRequest ftpRequest = (FtpWebRequest)WebRequest.Create(serverUri);
                    ftpRequest.Method = WebRequestMethods.Ftp.DeleteFile;
                    if(credentials != null) {
                        ftpRequest.Credentials = credentials;
                    }
                    FtpWebResponse response = (FtpWebResponse)ftpRequest.GetResponse();

                    xx_Debug.Message("Delete status: {0}", response.StatusDescription);

                    response.Close();
                    deleted = true;
                } catch(Exception ex) {
                    xx_Debug.Fail(ex.Message, 15501, ex);
                }
            }

            return deleted;
        }

        /// <summary>
        /// Downloads a file from a ftp server
        /// </summary>
        /// <param name="sourceUri">source to retrieve file from</param>
        /// <param name="destionationFile">destionation where to save file</param>
        /// <param name="warning">display warning (if available) or not</param>
        /// <param name="credentials">Network credentials to use</param>
        /// <returns>true if succeeded</returns>
        public static bool DownloadFile(Uri sourceUri, string destionationFile, bool warning, NetworkCredential credentials) {
            bool downloaded = false;

            try {
                WebRequest webRequest = WebRequest.Create(sourceUri);

                var ftpWebRequest = webRequest as FtpWebRequest;
                if(ftpWebRequest != null) {
                    ftpWebRequest.Method = System.Net.WebRequestMethods.Ftp.DownloadFile;
                    if(credentials != null) {
                        ftpWebRequest.Credentials = credentials;
                    }

                    var response = ftpWebRequest.GetResponse() as FtpWebResponse;
                    if(response != null) {

                        byte[] fileData = null;

                        using(Stream responseStream = response.GetResponseStream()) {
                            using(var memory = new MemoryStream()) {
                                int bufferSize = 1024;
                                int read = 1;

                                while(responseStream.CanRead && read > 0) {
                                    byte[] buffer = new byte[bufferSize];
                                    read = responseStream.Read(buffer, 0, bufferSize);
                                    memory.Write(buffer, 0, read);
                                }
                                fileData = memory.ToArray();
                            }
                        }

                        File.WriteAllBytes(destionationFile, fileData);
                        downloaded = true;
                    }
                }
            } catch(Exception ex) {
                xx_Debug.Fail("Could not download file", 15502, ex);
                if(warning) {
                    xx_BaseForm.ShowGeneralErrorMessagebox(ex);
                }
            }
            return downloaded;
        }
    }
}
