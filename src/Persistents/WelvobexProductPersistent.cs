/*
 * Posts JSON requests to a web API for product search, ICPS validation, and item and package sync,
 * using a fixed URL, a path for each action and an authorization token. SendRequest does the HTTP
 * work, unwraps the API's envelope and returns its result field or null. Each public method then
 * deserializes that result into its own response type. Failures are reported through the inherited
 * ErrorNo and ErrorDescription: 705510 for transport, status and parsing errors, and 705511 for
 * ICPS validation. Each call clears both first, so they describe only the latest call.
 */
using Newtonsoft.Json;
using ua;
using ZenviLor.Global.Settings;
using ZenviLor.Models;
using System;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;

namespace ZenviLor.Persistents
{
    public class WelvobexProductPersistent : BasePersistent
    {
        private string act_search { get; } = vf.SN();
        private string act_icps_check { get; } = vf.Sn();
        private string act_icps_validate { get; } = vf.SO();
        private string act_units_get { get; } = vf.So();
        private string act_sync_item { get; } = vf.SP();
        private string act_sync_package { get; } = vf.Sp();

        private string token { get; } = vf.SQ();
        private string url { get; } = vf.Sq();
        /// <summary>
        /// Returns the envelope's result when the status is 200 and ok is true. Otherwise it
        /// returns null with ErrorNo 705510 and a description taken from the error payload, the
        /// status line or the exception.
        /// </summary>
        private object SendRequest(string action, object request)
        {
            ClearErrorInfo();

            // A new client is created for each call, with the action folded into the base address
            // so the post below targets it.
            var hc = new HttpClient
            {
                BaseAddress = new Uri($"{url}{action}")
            };

            hc.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue(vf.Sl(), token);

            // This setting applies to the whole process, so it affects every later connection made
            // through ServicePointManager, not only this client.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
            hc.DefaultRequestHeaders.Accept.Clear();
            hc.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue(vf.ha()));
            // Requests taking longer than 15 seconds throw and end in the outer catch.
            hc.Timeout = new TimeSpan(0, 0, 15);

            var hMessage = new HttpResponseMessage();

            var content = new StringContent(JsonConvert.SerializeObject(request), Encoding.UTF8);
            // Clearing the headers drops the default content type that StringContent sets, so only
            // the one added next is sent.
            content.Headers.Clear();
            content.Headers.Add(vf.gv(), vf.ha());
            try
            {
                // Blocking on Result means any network failure or timeout surfaces as an exception
                // caught below.
                hMessage = hc.PostAsync(vf.A(), content).Result;
                // GetHashCode of the status enum is its numeric code, so only 200 passes; other
                // 2xx codes are treated as errors.
                if (hMessage.StatusCode.GetHashCode().Equals(200))
                {
                    try
                    {
                        ApiResult res = JsonConvert.DeserializeObject<ApiResult>(hMessage.Content.ReadAsStringAsync().Result);
                        if (res.ok)
                            return res.result;
                        else
                        {
                            ErrorNo = 705510;
                            // When ok is false, the result holds an error object, and its ToString
                            // becomes the description.
                            ErrorDescription = JsonConvert.DeserializeObject<ZenviLor.Models.Error>(res.result.ToString()).ToString();
                            return null;
                        }
                    }
                    catch (Exception ex)
                    {
                        ErrorNo = 705510;
                        ErrorDescription = ex.Message;
                        return null;
                    }
                }
                else
                {
                    ErrorNo = 705510;
                    ErrorDescription = string.Format(vf.Jk(), hMessage.StatusCode.GetHashCode(), hMessage.ReasonPhrase);
                    return null;
                }
            }
            catch (Exception ex)
            {
                ErrorNo = 705510;
                ErrorDescription = ex.Message;
                return null;
            }
        }

        public ProductItem[] Search(ProductItemSearchRequest model)
        {
            ClearErrorInfo();

            // A zero ErrorNo after SendRequest means the envelope reported ok. Its result is
            // turned back into JSON text with ToString and deserialized; a null result or bad JSON
            // lands in the catch.
            object o = SendRequest(act_search, model);
            if (ErrorNo.Equals(0))
                try
                {
                    return JsonConvert.DeserializeObject<ProductItem[]>(o.ToString());
                }
                catch (Exception ex)
                {
                    ErrorNo = 705510;
                    ErrorDescription = ex.Message;
                    return null;
                }
            else
                return null;
        }

        public ProductICPSValidationResponse ValidateICPS(string[] icps)
        {
            ClearErrorInfo();

            object o = SendRequest(act_icps_validate, icps);
            if (ErrorNo.Equals(0))
                try
                {
                    ProductICPSValidationResponse res = JsonConvert.DeserializeObject<ProductICPSValidationResponse>(o.ToString());
                    // Validation can fail inside a successful call: success false maps to 705511
                    // with the service's reason, while transport failures keep the 705510 set by
                    // SendRequest.
                    if (res.success)
                        return res;
                    else
                    {
                        ErrorNo = 705511;
                        ErrorDescription = res.reason;
                    }
                }
                catch (Exception ex)
                {
                    ErrorNo = 705511;
                    ErrorDescription = ex.Message;
                }
            return null;
        }

        public ItemSyncResponse SyncItem(ItemSyncGet model)
        {
            ClearErrorInfo();

            object o = SendRequest(act_sync_item, model);
            if (ErrorNo.Equals(0))
                try
                {
                    // The same pattern as Search applies: parse failures set 705510 and return
                    // null.
                    return JsonConvert.DeserializeObject<ItemSyncResponse>(o.ToString());
                }
                catch (Exception ex)
                {
                    ErrorNo = 705510;
                    ErrorDescription = ex.Message;
                    return null;
                }
            else
                return null;
        }

        public PackageSyncResponse SyncPackage(PackageSyncGet model)
        {
            ClearErrorInfo();

            object o = SendRequest(act_sync_package, model);
            if (ErrorNo.Equals(0))
                try
                {
                    // As with SyncItem, a parse failure sets 705510, and any SendRequest error
                    // leaves its own code and returns null.
                    return JsonConvert.DeserializeObject<PackageSyncResponse>(o.ToString());
                }
                catch (Exception ex)
                {
                    ErrorNo = 705510;
                    ErrorDescription = ex.Message;
                    return null;
                }
            else
                return null;
        }
    }
}
