/*
 * Wraps the merchant-profile calls to the service: fetching the logo and promo image as PNG bytes,
 * reading and writing the promo message and image, deleting the profile, listing enabled scenarios
 * and sending a transaction notice to a customer. Every method follows the same sequence: a null
 * check of each required argument, a fresh HiCreditsRestRequest, credentials handed to
 * AddAuthentication, the resource set from a Consts path passed through AddOptionalParameters,
 * then an awaited ExecuteAsync. AddAuthentication receives no request, so the credentials are held
 * by the client rather than by the request. When ExecuteAsync yields no response, each method
 * returns null.
 */
using it.reply.pay.mobile.windows.lib.Common;
using it.reply.pay.mobile.windows.lib.Data;
using it.reply.pay.mobile.windows.lib.Rest;
using it.reply.pay.mobile.windows.lib.XML;
using RestSharp;
using RestSharp.Validation;
using System;
using System.Threading.Tasks;

namespace it.reply.pay.mobile.windows.lib.API
{
    public sealed partial class HiCreditsRestClient
    {
        /// <summary>
        /// Returns the logo bytes on HTTP 200; any other status is read as an XML error body into
        /// dtoReturnData, so the same return type carries either image bytes or the server's error
        /// fields.
        /// </summary>
        public async Task<dtoReturnData> GetLogo(String userId, String password)
        {            
            /* Argument checker */

            Require.Argument("userId", userId);
            Require.Argument("password", password);

            var request = new HiCreditsRestRequest();
            // Has to run before ExecuteAsync on every call, since each method sets the credentials
            // afresh for the user it was given.
            this.AddAuthentication(userId, password);

            /* Build of the request*/
            request.Method = Method.POST;
            request.ForceResource(this.AddOptionalParameters(Consts.LOGO_MERCHANT_PATH));
            // Asks for a PNG; the untyped ExecuteAsync is used because the success body is raw
            // bytes, not a serialized object.
            request.AddHeader("Accept", "image/png");
            IRestResponse apiResponse = await this.ExecuteAsync(request).ConfigureAwait(false);

            if (apiResponse != null)
            {
                // Only 200 counts as success; for example a 201 or 204 goes down the XML error
                // path.
                if (apiResponse.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    return new dtoReturnData() { RawData = apiResponse.RawBytes };
                }
                else
                {
                    DynamicXmlDeserializer xmlDeserializer = new DynamicXmlDeserializer();
                    return xmlDeserializer.DeserializeFromString<dtoReturnData>(apiResponse.Content);
                }
            }


            return null;
        }

        /// <summary>
        /// Deletes the profile with a PUT to DEL_PROFILE_PATH and no body; the outcome is read from
        /// the dtoStatus the server returns.
        /// </summary>
        public async Task<dtoStatus> DeleteProfileAsync(String userId, String password)
        {
            /* Argument checker */

            Require.Argument("userId", userId);
            Require.Argument("password", password);

            var request = new HiCreditsRestRequest();
            this.AddAuthentication(userId, password);

            request.Method = Method.PUT;
            request.ForceResource(this.AddOptionalParameters(Consts.DEL_PROFILE_PATH));
            IRestResponse<dtoStatus> apiResponse = await this.ExecuteAsync<dtoStatus>(request).ConfigureAwait(false);

            return (apiResponse != null) ? apiResponse.Data : null;

        }

        /// <summary>
        /// Lists the enabled scenarios with a body-less POST; the caller's credentials are the only
        /// input.
        /// </summary>
        public async Task<dtoMerchantScenEnabledListResponse> GetMerchantScenariosEnabled(String userId, String password)
        {
            /* Argument checker */

            Require.Argument("userId", userId);
            Require.Argument("password", password);

            var request = new HiCreditsRestRequest();
            this.AddAuthentication(userId, password);
            request.Method = Method.POST;
            request.ForceResource(this.AddOptionalParameters(Consts.SCEN_ENABLED_MERCHANT_PATH));
            IRestResponse<dtoMerchantScenEnabledListResponse> apiResponse = await this.ExecuteAsync<dtoMerchantScenEnabledListResponse>(request).ConfigureAwait(false);
            return (apiResponse != null) ? apiResponse.Data : null;

        }

        /// <summary>
        /// Reads the promo message with a POST on MSGPROMO_MERCHANT_PATH; SetMsgPromo uses PUT on
        /// the same path, so the HTTP method is what separates reading from writing.
        /// </summary>
        public async Task<dtoMsgPromoResponse> GetMsgPromo(String userId, String password)
        {
            /* Argument checker */

            Require.Argument("userId", userId);
            Require.Argument("password", password);

            var request = new HiCreditsRestRequest();
            this.AddAuthentication(userId, password);

            /* Build of the request*/
            request.Method = Method.POST;
            request.ForceResource(this.AddOptionalParameters(Consts.MSGPROMO_MERCHANT_PATH));
            IRestResponse<dtoMsgPromoResponse> apiResponse = await this.ExecuteAsync<dtoMsgPromoResponse>(request).ConfigureAwait(false);
            return ((apiResponse != null) ? apiResponse.Data : null);
        }

        /// <summary>
        /// Same flow as GetLogo on IMGPROMO_MERCHANT_PATH: PNG bytes on 200, an XML-parsed error
        /// otherwise; SetMsgPromoImg writes to this path with PUT.
        /// </summary>
        public async Task<dtoReturnData> GetMsgPromoImg(String userId, String password)
        {
            /* Argument checker */

            Require.Argument("userId", userId);
            Require.Argument("password", password);

            var request = new HiCreditsRestRequest();
            this.AddAuthentication(userId, password);

            request.Method = Method.POST;
            request.ForceResource(this.AddOptionalParameters(Consts.IMGPROMO_MERCHANT_PATH));
            request.AddHeader("Accept", "image/png");
            IRestResponse apiResponse = await this.ExecuteAsync(request).ConfigureAwait(false);

            if (apiResponse != null)
            {
                if (apiResponse.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    return new dtoReturnData() { RawData = apiResponse.RawBytes };
                }
                else
                {
                    DynamicXmlDeserializer xmlDeserializer = new DynamicXmlDeserializer();
                    return xmlDeserializer.DeserializeFromString<dtoReturnData>(apiResponse.Content);
                }
            }


            return null;
        }
        
        public async Task<dtoStatus> SetMsgPromo(String userId, String password, dtoMsgPromoRequest reqMsgPromo)
        {
            /* Argument checker */

            Require.Argument("userId", userId);
            Require.Argument("password", password);
            Require.Argument("reqMsgPromo", reqMsgPromo);

            var request = new HiCreditsRestRequest();
            this.AddAuthentication(userId, password);

            /* Build of the request*/
            request.Method = Method.PUT;
            request.ForceResource(this.AddOptionalParameters(Consts.MSGPROMO_MERCHANT_PATH));
            // The whole dtoMsgPromoRequest becomes the request body.
            request.AddBody(reqMsgPromo);

            IRestResponse<dtoStatus> apiResponse = await this.ExecuteAsync<dtoStatus>(request).ConfigureAwait(false);
            return ((apiResponse != null) ? apiResponse.Data : null);

        }

                
        public async Task<dtoStatus> SetMsgPromoImg(String userId, String password, byte[] image)
        {
            /* Argument checker */

            Require.Argument("userId", userId);
            Require.Argument("password", password);
            Require.Argument("image", image);

            var request = new HiCreditsRestRequest();
            this.AddAuthentication(userId, password);

            /* Build of the request*/
            request.Method = Method.PUT;
            request.ForceResource(this.AddOptionalParameters(Consts.IMGPROMO_MERCHANT_PATH));
            /* Build image request*/            
            String encodedImage = Convert.ToBase64String(image, 0, image.Length);
            // The image goes as Base64 text in the body, and for a RequestBody parameter RestSharp
            // uses the name as the content type; for example a 5-byte image becomes 8 characters
            // ending in one '='.
            request.AddParameter("text/plain", encodedImage, ParameterType.RequestBody);



            IRestResponse<dtoStatus> apiResponse = await this.ExecuteAsync<dtoStatus>(request).ConfigureAwait(false);
            return ((apiResponse != null) ? apiResponse.Data : null);
        }

        /// <summary>
        /// Asks the service to send a transaction notice; the transaction id and both contact
        /// values must be non-null, since Require.Argument rejects null only.
        /// </summary>
        public async Task<dtoStatus> SendTransNotif(String userId, String password, String transId, String customer_email, String customer_sms)
        {
            /* Argument checker */
            Require.Argument("userId", userId);
            Require.Argument("password", password);
            Require.Argument("transId", transId);
            Require.Argument("customer_email", customer_email);
            Require.Argument("customer_sms", customer_sms);
            var request = new HiCreditsRestRequest();
            this.AddAuthentication(userId, password);
            request.Method = Method.POST;
            request.ForceResource(this.AddOptionalParameters(Consts.SEND_TRANS_NOTIF_PATH));
            /* Build Post Form*/
            request.AddParameter(Consts.CUSTOMER_EMAIL, customer_email);
            // Added without an explicit type, these are GetOrPost parameters, so for this POST
            // they travel as form fields next to the transaction id.
            request.AddParameter(Consts.CUSTOMER_SMS, customer_sms);
            request.AddParameter(Consts.MERCHANT_TRANSID, transId);
            IRestResponse<dtoStatus> apiResponse = await this.ExecuteAsync<dtoStatus>(request).ConfigureAwait(false);
            return ((apiResponse != null) ? apiResponse.Data : null);
        }
    }
}
