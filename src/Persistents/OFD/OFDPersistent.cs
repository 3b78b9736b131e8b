/*
 * Calls a remote service's product search, ICPS check and numbered OFD endpoints over HTTP and
 * turns each JSON reply into a Models.OFD object. Every method takes the same path: clear the
 * error info, build a fresh HttpClient with a 15-second timeout, send a GET or POST, block on
 * .Result for the body and parse it with Newtonsoft.Json. Failures inside the try blocks return
 * null and set ErrorNo and ErrorDescription, with one code for a client that could not be built
 * and another for everything else. No HTTP status code is checked, so an error status whose body
 * parses is handled like any other reply.
 */
using ZenviLor.Models.OFD;
using System;
using System.Net;
using System.Net.Http;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Web;

namespace ZenviLor.Persistents.OFD
{
    /// <summary>
    /// Each call builds its own HttpClient, so no client object is reused between calls. Calls
    /// share only the process-wide ServicePointManager settings that two of the methods change.
    /// </summary>
    class OFDPersistent : BasePersistent
    {
        /// <summary>
        /// Posts request.icps as JSON to the base address and returns the parsed reply as it is. It
        /// returns null when the client cannot be built, when sending or parsing throws, or when
        /// the body parses to null.
        /// </summary>
        public Models.OFD.OFDItem2005Response ICPSCheck(Models.OFD.OFD2005Reuqest request) 
        {
            ClearErrorInfo();

            try
            {                
                HttpClient hc = null;
                try
                {
                    hc = new HttpClient { BaseAddress = new Uri("https://api.example/") };
                }
                catch (Exception exx)
                {
                    // Returning here means no request is sent and ErrorDescription is left unset.
                    ErrorNo = 705750; //NULL HttpClient Exception
                    return null;
                }

                // These assignments change process-wide settings, so they also apply to later
                // requests from Search, DoMethod232 and DoMethod235, which do not set them. The
                // callback accepts a server certificate only when there are no SSL policy errors.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12 | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls;
                ServicePointManager.ServerCertificateValidationCallback = (obj, cert, chain, error) => error == System.Net.Security.SslPolicyErrors.None;

                hc.DefaultRequestHeaders.Accept.Clear();
                hc.Timeout = TimeSpan.FromSeconds(15);

                // A null request throws here, inside the try, and ends in the general catch.
                var content = new StringContent(Newtonsoft.Json.JsonConvert.SerializeObject(request.icps) ?? "", Encoding.UTF8);
                // Clearing the content headers drops the text/plain Content-Type that
                // StringContent adds, so the body is sent without a media type.
                content.Headers.Clear();
                // The authorization value goes on the client's default request headers and is
                // added without format validation.
                hc.DefaultRequestHeaders.TryAddWithoutValidation("Authorization", "YOUR_API_TOKEN");


                HttpResponseMessage response = new HttpResponseMessage();                                
                // PostAsync("") targets the base address itself. .Result blocks the calling
                // thread, and a timeout or network failure surfaces as an exception that reaches
                // the general catch.
                Models.OFD.OFDItem2005Response result = Newtonsoft.Json.JsonConvert.DeserializeObject<Models.OFD.OFDItem2005Response>(hc.PostAsync("", content).Result.Content.ReadAsStringAsync().Result);
                

                if (result != null)
                {
                    return result;
                }
            }
            catch (Newtonsoft.Json.JsonException exx)
            {
                // Malformed JSON and any other exception get the same error code; only the
                // description, taken from the exception message, differs.
                ErrorNo = 705751; //Invalid response
                ErrorDescription = exx.Message;
                return null;
            }
            catch (Exception exx)
            {
                ErrorNo = 705751; //Invalid response
                ErrorDescription = exx.Message;
                return null;
            }

            // Reached only when the body parses to null, so the caller gets null with no error
            // code set.
            return null;
        } 
        
        /// <summary>
        /// Looks up products by barcode or by free text and returns the data array of a successful
        /// reply. A null lang throws from Trim before the try block, so that exception reaches the
        /// caller instead of being turned into an error code.
        /// </summary>
        public Models.OFD.OFDItemData[] Search(string search = "", string barcode = "", string lang = "uz")
        {
            ClearErrorInfo();

            // lang is reduced to one of three values: " RU " becomes "ru", "UZ_LAT" becomes
            // "uz_lat", and anything else, such as "en", becomes "uz".
            lang = lang.Trim().ToLower();
            if (lang == "ru") 
            {
                lang = "ru";
            }
            else if (lang == "uz_lat") 
            {
                lang = "uz_lat";
            }
            else 
            {
                lang = "uz";
            }

            try
            {
                string getUrl = "";                

                // A non-blank barcode wins and search is then ignored. The barcode goes into the
                // query as given, while search is URL-encoded, so "milk 1l" is sent as milk+1l.
                if (!string.IsNullOrWhiteSpace(barcode))
                {
                    getUrl = "/api/v3/rest/product/search/ofd?lang=" + lang + "&barcode=" + barcode;
                }
                else 
                {
                    getUrl = "/api/v3/rest/product/search/ofd?lang=" + lang + "&search=" + HttpUtility.UrlEncode(search);
                }

                HttpClient hc = null;
                try
                {
                    // The URL built above is relative, so it is resolved against the service
                    // address.
                    hc = new HttpClient { BaseAddress = new Uri("https://api.example/") };
                }
                catch (Exception exx)
                {
                    ErrorNo = 705750; //NULL HttpClient Exception
                    return null;
                }

                hc.DefaultRequestHeaders.Accept.Clear();
                hc.Timeout = TimeSpan.FromSeconds(15);
                HttpResponseMessage response = new HttpResponseMessage();                
                // The body is parsed whatever the HTTP status, so a reply that is not JSON ends in
                // the JsonException catch.
                OFDItemResponse result = Newtonsoft.Json.JsonConvert.DeserializeObject<OFDItemResponse>(hc.GetAsync(getUrl).Result.Content.ReadAsStringAsync().Result);

                if (result != null)
                {
                    if (result.success)
                    {
                        // data is turned back into a string and parsed a second time as
                        // OFDItemData[]. If data is missing, ToString yields null,
                        // DeserializeObject throws ArgumentNullException, and the general catch
                        // records that message.
                        return Newtonsoft.Json.JsonConvert.DeserializeObject<Models.OFD.OFDItemData[]>(result.data?.ToString());
                    }
                    else 
                    {
                        // A missing errors value throws in the same way and ends in the general
                        // catch. Otherwise each entry becomes "field- message", with entries
                        // joined by single spaces:
                        // [{field:"lang",message:"bad"},{field:"search",message:"empty"}] gives
                        // "lang- bad search- empty". An empty array leaves the description empty.
                        var errorFields = Newtonsoft.Json.JsonConvert.DeserializeObject<Models.OFD.OFDError[]>(result.errors?.ToString());
                        string error = "";
                        if (errorFields != null && errorFields.Length>0)
                        {
                            foreach (var errorField in errorFields) 
                            {
                                if (!string.IsNullOrWhiteSpace(error))
                                {
                                    error += " ";
                                }

                                error += errorField.field + "- " + errorField.message;
                            }
                        }

                        ErrorNo = 705751; //Invalid response
                        ErrorDescription = error;
                        return null;
                    }
                }
            }
            catch (Newtonsoft.Json.JsonException exx)
            {
                ErrorNo = 705751; //Invalid response
                ErrorDescription = exx.Message;
                return null;
            }
            catch (Exception exx)
            {
                ErrorNo = 705751; //Invalid response
                ErrorDescription = exx.Message;
                return null;
            }

            return null;
        }

        /// <summary>
        /// Posts a one-element JSON array holding icps to the check endpoint, with page and size in
        /// the query, and returns the parsed reply without looking inside it. With the defaults the
        /// endpoint is /api/v3/rest/product/check?page=0&amp;size=100.
        /// </summary>
        public Models.OFD.OFD2017Response Do2017(string icps, int page = 0, int size = 100)
        {
            ClearErrorInfo();

            try
            {
                string getUrl = "/api/v3/rest/product/check?page=" + page + "&size=" + size;                

                HttpClient hc = null;
                try
                {
                    // The whole endpoint, query included, becomes the base address, so
                    // PostAsync("") sends straight to it.
                    hc = new HttpClient { BaseAddress = new Uri(new Uri("https://api.example/"), getUrl) };
                }
                catch (Exception exx)
                {
                    ErrorNo = 705750; //NULL HttpClient Exception
                    return null;
                }

                // Same process-wide protocol and certificate settings as in ICPSCheck.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12 | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls;
                ServicePointManager.ServerCertificateValidationCallback = (obj, cert, chain, error) => error == System.Net.Security.SslPolicyErrors.None;

                hc.DefaultRequestHeaders.Accept.Clear();
                hc.Timeout = TimeSpan.FromSeconds(15);

                // icps "X" becomes the body ["X"]. A null icps gives [null].
                var content = new StringContent(Newtonsoft.Json.JsonConvert.SerializeObject(new string[] { icps }) ?? "", Encoding.UTF8);
                content.Headers.Clear();
                content.Headers.Add("Authorization", "YOUR_API_TOKEN");


                HttpResponseMessage response = new HttpResponseMessage();
                Models.OFD.OFD2017Response result = Newtonsoft.Json.JsonConvert.DeserializeObject<Models.OFD.OFD2017Response>(hc.PostAsync("", content).Result.Content.ReadAsStringAsync().Result);


                // A body that parses to null skips this branch and returns null at the end with no
                // error code set.
                if (result != null)
                {
                    return result;
                }
            }
            catch (Newtonsoft.Json.JsonException exx)
            {
                ErrorNo = 705751; //Invalid response
                ErrorDescription = exx.Message;
                return null;
            }
            catch (Exception exx)
            {
                ErrorNo = 705751; //Invalid response
                ErrorDescription = exx.Message;
                return null;
            }

            return null;
        }

        /// <summary>
        /// Queries endpoint 232 by code and tin, with page and size defaulting to 0 and 100, and
        /// returns the reply only when its success flag is set.
        /// </summary>
        public Models.OFD.OFD232Response DoMethod232(string code, string tin, string fm = "", int page = 0, int size = 100)
        {
            ClearErrorInfo();

            try
            {
                // tin and code enter the query as given, and fm is added only when it is
                // non-blank. Code "A", tin "T" and fm "F" give
                // /api/v3/rest/ofd/232?page=0&size=100&tin=T&code=A&fm=F.
                string getUrl = "/api/v3/rest/ofd/232?page=" + page + "&size=" + size + "&tin=" + tin +"&code="+code;

                if (!string.IsNullOrWhiteSpace(fm)) 
                {
                    getUrl += "&fm=" + fm;
                }

                HttpClient hc = null;
                try
                {
                    hc = new HttpClient { BaseAddress = new Uri("https://api.example/") };
                }
                catch (Exception exx)
                {
                    ErrorNo = 705750; //NULL HttpClient Exception
                    return null;
                }

                hc.DefaultRequestHeaders.Accept.Clear();
                hc.Timeout = TimeSpan.FromSeconds(15);
                HttpResponseMessage response = new HttpResponseMessage();
                Models.OFD.OFD232Response result = Newtonsoft.Json.JsonConvert.DeserializeObject<Models.OFD.OFD232Response>(hc.GetAsync(getUrl).Result.Content.ReadAsStringAsync().Result);


                if (result != null)
                {
                    if (result.success)
                    {
                        return result;
                    }
                    else
                    {
                        // On an unsuccessful reply, the description is reason followed directly by
                        // the string form of the error object, with no separator, and null is
                        // returned.
                        ErrorNo = 705751; //Invalid response
                        ErrorDescription = result.reason;
                        if (result.error != null)
                        {
                            ErrorDescription += result.error.ToString();
                        }
                        return null;
                    }
                }
            }
            catch (Newtonsoft.Json.JsonException exx)
            {
                ErrorNo = 705751; //Invalid response
                ErrorDescription = exx.Message;
                return null;
            }
            catch (Exception exx)
            {
                ErrorNo = 705751; //Invalid response
                ErrorDescription = exx.Message;
                return null;
            }

            return null;
        }

        /// <summary>
        /// Fetches one record from endpoint 235 by id and tin. A reply with success false yields
        /// null with only reason as its description, unlike DoMethod232, which also appends the
        /// error object.
        /// </summary>
        public Models.OFD.OFD235Response DoMethod235(long id, string tin)
        {
            ClearErrorInfo();

            try
            {
                // For example, id 42 and tin "T" give /api/v3/rest/ofd/235?id=42&tin=T. tin is not
                // URL-encoded.
                string getUrl = "/api/v3/rest/ofd/235?id=" + id + "&tin=" + tin;

                HttpClient hc = null;
                try
                {
                    hc = new HttpClient { BaseAddress = new Uri("https://api.example/") };
                }
                catch (Exception exx)
                {
                    ErrorNo = 705750; //NULL HttpClient Exception
                    return null;
                }

                hc.DefaultRequestHeaders.Accept.Clear();
                hc.Timeout = TimeSpan.FromSeconds(15);
                HttpResponseMessage response = new HttpResponseMessage();
                Models.OFD.OFD235Response result = Newtonsoft.Json.JsonConvert.DeserializeObject<Models.OFD.OFD235Response>(hc.GetAsync(getUrl).Result.Content.ReadAsStringAsync().Result);


                if (result != null)
                {
                    if (result.success)
                    {
                        return result;
                    }
                    else
                    {
                        ErrorNo = 705751; //Invalid response
                        ErrorDescription = result.reason;                        
                        return null;
                    }
                }
            }
            catch (Newtonsoft.Json.JsonException exx)
            {
                ErrorNo = 705751; //Invalid response
                ErrorDescription = exx.Message;
                return null;
            }
            catch (Exception exx)
            {
                ErrorNo = 705751; //Invalid response
                ErrorDescription = exx.Message;
                return null;
            }

            // Reached only when the body parses to null, so null is returned with no error code
            // set.
            return null;
        }
    }

}
