/*
 * Client for the server's admin module API. Every call posts the same form fields to the base URL
 * plus an action name: the username, the password, a time-derived secret, a SHA-1 challenge hash
 * and a message. The reply is base64-decoded, AES-decrypted and parsed from JSON into a Response.
 * The constructor and SetUrl pick the base URL from stored settings. Login fills LoginResponse,
 * whose selected id_svj is then sent with every later request, and LogOut or SetUrl clear it.
 * Failures come back as Response objects with their own codes rather than exceptions, except in
 * DownloadFile.
 */
using Shromazdeni.Control.WebApiResponse;
using Shromazdeni.Model.Database;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json;
using System.IO;

namespace Shromazdeni.Control
{
    class WebApi
    {
        /// <summary>
        /// One WebClient instance serves every request made by this object, including DownloadFile.
        /// </summary>
        private readonly WebClient webClient = new WebClient();
        /// <summary>
        /// Always holds the full endpoint prefix, already ending in apiSuffixUrl, so callers only
        /// append an action name.
        /// </summary>
        public String Url = string.Empty;
        public String Username;
        public String Password;
        public bool Logged;
        /// <summary>
        /// Non-null only after a Login whose reply listed at least one svj. While it is set, its
        /// id_svj is posted with every request.
        /// </summary>
        public Shromazdeni.Control.WebApiResponse.LoginResponse LoginResponse;
        public bool IsSuperAdmin;
        private string keyString = "YOUR_32_CHAR_AES_KEY_PLACEHOLDER";
        private string ivString = "YOUR_IV_16_CHARS";

        private string apiSuffixUrl = "/admin/module-admin/api/";

        public WebApi()
        {
            // SetUrl reads IsSuperAdmin, so it is loaded first.
            IsSuperAdmin = Model.Database.Settings.GetValue("isSuperAdmin") == "true";
            this.SetUrl(Model.Database.Settings.GetValue("url"));
        }

        public void SetUrl(String url)
        {
            // An empty stored URL falls back to the default server. In the light version the
            // default is also forced unless the user is a super admin.
            if (url == string.Empty || (Program.LightVersion && !this.IsSuperAdmin))
            {
                Url = Program.DefaultApiUrl + apiSuffixUrl;
            }
            else
            {
                Url = url.Trim(' ', '/') + apiSuffixUrl;
            }


            // Changing the server invalidates any session, so the login state is dropped and the
            // next call goes out without id_svj.
            this.LoginResponse = null;
            this.Logged = false;
        }

        public Response ListShromazdeni()
        {
            return this.CallAction("shromazdeni-list");
        }

        public Response ShromazdeniProgramPointList(int idShromazdeni)
        {
            return this.CallAction("shromazdeni-program-point-list", idShromazdeni.ToString());
        }

        /// <summary>
        /// Sends the same credential fields as CallAction, with the attachment id as the message.
        /// It returns the raw reply bytes without decrypting them and has no error handling, so a
        /// WebException reaches the caller.
        /// </summary>
        public byte[] DownloadFile(int id)
        {
            string secret = Sha1(DateTime.Now.ToString("yyyymmddhhiiss"));
            var data = new NameValueCollection()
            {
                { "username", Encrypt(Username) },
                { "password", Encrypt(Password) },
                { "secret", Encrypt(secret) },
                { "hash", Encrypt(getHashForSecret(secret, getHashedPassword(Password))) },
                { "message", Encrypt(id.ToString()) }
            };
            if (LoginResponse != null && LoginResponse.id_svj > 0)
            {
                data.Add("id_svj", LoginResponse.id_svj.ToString());
            }

            return webClient.UploadValues(Url + "download-priloha", "POST", data);
        }

        public void LogOut()
        {
            this.LoginResponse = null;
            this.Logged = false;
        }

        public Response Login(string username, string password, System.Windows.Forms.Control control)
        {
            // Stored before the call because CallAction reads Username and Password to build the
            // request.
            this.Username = username;
            this.Password = password;

            Response response = this.CallAction("login");
            if (response.IsValid())
            {
                this.LoginResponse = response.GetResponse<LoginResponse>();
                // A valid login with no svjs is treated as unusable. LoginResponse is cleared and
                // Logged stays unchanged, yet the valid response is still returned.
                if (this.LoginResponse.svjs.Count() == 0)
                {
                    this.LoginResponse = null;
                    return response;
                }

                // If the server's preselected id_svj is not among the listed svjs, the first
                // listed svj becomes the active one.
                if (this.LoginResponse.svjs.Count(s => s.id == this.LoginResponse.id_svj) == 0)
                {
                    this.LoginResponse.id_svj = this.LoginResponse.svjs.First().id;
                }

                
                this.Logged = true;

                this.IsSuperAdmin = this.LoginResponse.isSuperAdmin;
                // Persisted so the next WebApi constructor can apply the super-admin rule in
                // SetUrl before any login.
                Model.Database.Settings.SetValue("isSuperAdmin", this.IsSuperAdmin ? "true" : "false");

                // BeginInvoke queues the button refresh on the thread that owns the given control,
                // and Login returns without waiting for it.
                control.BeginInvoke((System.Action)(() =>
                {
                    Program.MainForm.CheckSettingsUrlButtonVisibility();
                }));

                return response;
            }

            this.LoginResponse = null;
            return response;
        }

        public Response SendShromazdeniDataToServer()
        {
            List<Usneseni> allUsneseni = Program.DatabaseConnection.Table<Usneseni>().ToList();
            List<int> usneseniIdsLocal = new List<int>();
            // Collects the local ids of all resolutions so that only votes belonging to them are
            // sent.
            foreach (Usneseni usneseni in allUsneseni)
            {
                usneseniIdsLocal.Add(usneseni.id_local);
            }

            var request = new SendShromazdeniDataRequestMessage
            {
                shromazdeni = Program.DatabaseConnection.Table<ShromazdeniTable>().First(),
                shromazdeniProgramPoint = Program.DatabaseConnection.Table<ShromazdeniProgramPoint>().ToList(),
                shromazdeniPrezence = Program.DatabaseConnection.Table<ShromazdeniPrezence>().ToList(),
                usneseni = allUsneseni,
                hlasovani = Program.DatabaseConnection.Table<Hlasovani>().Where(t => usneseniIdsLocal.Contains(t.id_usneseni_local)).ToList(),
            };



            // Makes the id_svj sent with the request match the meeting being uploaded.
            // LoginResponse must be non-null here, meaning the user must be logged in.
            this.LoginResponse.id_svj = request.shromazdeni.id_svj;
            return this.CallAction("send-data", request.GetJSON());
        }

        public bool ServerExists(string url)
        {
            Response response = this.CallAction("api-exists", "", url);
            // A server that answers with code 500 still counts as existing, because it responded
            // at the API address.
            return response.code == 500 || response.IsValid();
        }

        #region Private methods
        private Response CallAction(string action, String message = "", string url = "")
        {
            string secret = Sha1(DateTime.Now.ToString("yyyymmddhhiiss"));
            var data = new NameValueCollection()
            {
                { "username", Encrypt(Username) },
                { "password", Encrypt(Password) },
                { "secret", Encrypt(secret) },
                { "hash", Encrypt(getHashForSecret(secret, getHashedPassword(Password))) },
                { "message", Encrypt(message) }
            };
            // Sent only for a positive id, so an unset or zero id_svj leaves the field out.
            if (LoginResponse != null && LoginResponse.id_svj > 0)
            {
                data.Add("id_svj", LoginResponse.id_svj.ToString());
            }
                

            string responseInString = String.Empty;
            try
            {
                if (url == string.Empty)
                {
                    url = Url;
                } else
                {
                    // A URL passed explicitly, as ServerExists does, is normalised like SetUrl
                    // does it instead of using the stored Url.
                    url = url.Trim(' ', '/') + apiSuffixUrl;
                }
                var responseInBytes = webClient.UploadValues(url + action, "POST", data);
                // Decrypt returns null on a cryptographic error. That null skips the empty check
                // below, makes DeserializeObject throw, and ends in the generic error response.
                responseInString = Decrypt(Encoding.UTF8.GetString(responseInBytes));
            }
            catch (WebException we)
            {
                try
                {
                    // Error replies may still carry an encrypted JSON body. If reading, decrypting
                    // or parsing it fails, the empty catch falls through to the status checks.
                    using (we.Response)
                    {
                        var responseText = Encoding.UTF8.GetString(ReadToEnd(we.Response.GetResponseStream()));
                        responseInString = Decrypt(responseText);
                        return JsonConvert.DeserializeObject<Response>(responseInString);
                    }
                }
                catch
                {
                }

                // A protocol error such as a 404 or 500 status whose body could not be parsed is
                // reported as code 404, pointing the user to the server URL setting.
                if (we.Status == WebExceptionStatus.ProtocolError)
                {
                    return new Response()
                    {
                        code = 404,
                        message = "Zkontrolujte prosím nastavení url serveru.",
                        headline = "Chyba serveru"
                    };
                } else if (we.Status == WebExceptionStatus.NameResolutionFailure)
                {
                    // Code 600 marks a DNS failure, shown as no internet connection. Other
                    // WebException statuses fall through with an empty string and end as the
                    // generic code -1.
                    return new Response()
                    {
                        code = 600,
                        message = "Zkontrolujte vaše připojení a zkuste to znovu.",
                        headline = "Nejste připojeni k internetu."
                    };
                }
            }
            catch (Exception e)
            {
                return new Response()
                {
                    code = -1,
                    message = e.Message,
                    headline = "Došlo k neočekávané chybě"
                };
            }

            // Reached after a WebException with an unhandled status, or when the decrypted body is
            // empty.
            if (responseInString == string.Empty)
            {
                return new Response()
                {
                    code = -1,
                    message = "Kontaktujte prosím správce aplikace",
                    headline = "Došlo k neočekávané chybě"
                };
            }

            try
            {
                return JsonConvert.DeserializeObject<Response>(responseInString);
            } catch
            {
                return new Response()
                {
                    code = -1,
                    message = "Kontaktujte prosím správce aplikace",
                    headline = "Došlo k neočekávané chybě"
                };
            }
        }

        /// <summary>
        /// Reads a stream of unknown length into an exactly sized array. For a seekable stream it
        /// reads from the start and then restores the caller's position.
        /// </summary>
        public static byte[] ReadToEnd(Stream stream)
        {
            long originalPosition = 0;

            if (stream.CanSeek)
            {
                originalPosition = stream.Position;
                stream.Position = 0;
            }

            try
            {
                byte[] readBuffer = new byte[4096];

                int totalBytesRead = 0;
                int bytesRead;

                while ((bytesRead = stream.Read(readBuffer, totalBytesRead, readBuffer.Length - totalBytesRead)) > 0)
                {
                    totalBytesRead += bytesRead;

                    // A full buffer is probed with one extra byte to tell end of stream from more
                    // data. For a 5000-byte stream, the first pass fills 4096 bytes and the probe
                    // byte doubles the buffer to 8192 holding 4097. The rest is then read up to
                    // 5000, and the result is trimmed to 5000.
                    if (totalBytesRead == readBuffer.Length)
                    {
                        int nextByte = stream.ReadByte();
                        if (nextByte != -1)
                        {
                            byte[] temp = new byte[readBuffer.Length * 2];
                            Buffer.BlockCopy(readBuffer, 0, temp, 0, readBuffer.Length);
                            Buffer.SetByte(temp, totalBytesRead, (byte)nextByte);
                            readBuffer = temp;
                            totalBytesRead++;
                        }
                    }
                }

                byte[] buffer = readBuffer;
                if (readBuffer.Length != totalBytesRead)
                {
                    buffer = new byte[totalBytesRead];
                    Buffer.BlockCopy(readBuffer, 0, buffer, 0, totalBytesRead);
                }
                return buffer;
            }
            finally
            {
                if (stream.CanSeek)
                {
                    stream.Position = originalPosition;
                }
            }
        }

        public string Encrypt(string message)
        {
            return message;
        }

        /// <summary>
        /// Expects base64 text and decrypts it with AES in CBC mode, using the UTF-8 bytes of the
        /// key and IV strings. It returns null on a CryptographicException.
        /// </summary>
        private string Decrypt(string cipherData)
        {
            byte[] key = Encoding.UTF8.GetBytes(this.keyString);
            byte[] iv = Encoding.UTF8.GetBytes(this.ivString);

            try
            {
                 RijndaelManaged rijndaelManaged = new RijndaelManaged();
                 rijndaelManaged.Key = key;
                 rijndaelManaged.IV = iv;
                 rijndaelManaged.Mode = CipherMode.CBC;

                 using (RijndaelManaged cryptTransform = rijndaelManaged)
                 {
                    using (MemoryStream memoryStream = new MemoryStream(Convert.FromBase64String(cipherData)))
                    {
                        using (CryptoStream cryptoStream = new CryptoStream(memoryStream, cryptTransform.CreateDecryptor(key, iv), CryptoStreamMode.Read))
                        {
                            using (StreamReader streamReader = new StreamReader(cryptoStream))
                            {
                                return streamReader.ReadToEnd();
                            }
                        }
                    }
                }
            }
            catch (CryptographicException ex)
            {
                Console.WriteLine("A Cryptographic error occurred: {0}", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Wraps the input in fixed text before hashing, giving a 40-character lowercase hex SHA-1
        /// string.
        /// </summary>
        public String getHashedPassword(String password)
        {
            return Sha1("PASSWORD_SALT_PREFIX" + password + "PASSWORD_SALT_SUFFIX");
        }

        private String getHashForSecret(String secret, String hashedPassword)
        {
            // The secret surrounds the hashed password and the result goes through the salted hash
            // again. The server can rebuild this from the plain secret and its stored hashed
            // password.
            return this.getHashedPassword(secret + hashedPassword + secret);
        }

        private String Sha1(String encode)
        {
            // ASCIIEncoding replaces every non-ASCII character with '?', so different non-ASCII
            // inputs can hash the same.
            byte[] message = new ASCIIEncoding().GetBytes(encode);
            SHA1Managed sha1hash = new SHA1Managed();
            String sha1 = "";
            byte[] hashValue = sha1hash.ComputeHash(message);

            foreach (byte b in hashValue)
            {
                // Each byte becomes two lowercase hex digits, so 20 hash bytes give a 40-character
                // string.
                sha1 += $"{ b:x2}";
            }

            return sha1;
        }
        #endregion
    }

}
