/*
 * Back-end calls of the REST client for login, logout, terminal settings, merchant details, and
 * the firmware download and its confirmation. Each call builds a HiCreditsRestRequest and forces
 * its resource path through AddOptionalParameters. Except for the login, each calls
 * AddAuthentication with the user id and password before sending. Every request runs through one
 * of the private ExecuteAsync wrappers, which hand each response to CheckResponse before returning
 * it. The login clears the shared client's authenticator, sends the credentials in the body, and
 * keeps the reply in _accessHiCredits. Typed calls return the deserialised Data, or null when no
 * response or no data arrived.
 */
using System;
using System.Threading.Tasks;
using it.reply.pay.mobile.windows.lib.Common;
using it.reply.pay.mobile.windows.lib.Data;
using it.reply.pay.mobile.windows.lib.Enums;
using it.reply.pay.mobile.windows.lib.Rest;
using RestSharp;

namespace it.reply.pay.mobile.windows.lib.API
{
    public sealed partial class HiCreditsRestClient
    {

        /// <summary>
        /// Posts the terminal's product code, release and ids and returns the raw body, asking for
        /// octet-stream; cb2name is the only argument not required by the checks below.
        /// </summary>
        public  async Task<byte[]> DownloadValoriSwAsync(
            string userId, string password, string prodCode, string prodRel, string posId, string termId,
            string cb2name)
        {
            RestSharp.Validation.Require.Argument("userId", userId);
            RestSharp.Validation.Require.Argument("password", password);
            RestSharp.Validation.Require.Argument("prodRel", prodRel);
            RestSharp.Validation.Require.Argument("posId", posId);
            RestSharp.Validation.Require.Argument("termId", termId);
            RestSharp.Validation.Require.Argument("prodCode", prodCode);



            dtoMposFirmwareRequest request = new dtoMposFirmwareRequest();
            // The current release is sent as firmwareVersion and the product code as productName.
            request.firmwareVersion = prodRel;
            request.productName = prodCode;
            request.posId = posId;
            request.termId = termId;
            request.cb2Name = cb2name;


            var call = new HiCreditsRestRequest();
            this.AddAuthentication(userId, password);
            call.Method = RestSharp.Method.POST;
            call.ForceResource(this.AddOptionalParameters(Consts.DL_SW_UPDATE_PATH));
            call.AddHeader("Accept", "application/octet-stream");

            call.AddBody(request);


			var resp = await this.ExecuteAsync(call).ConfigureAwait(false);
			// Only 200 OK counts; any other status, other 2xx codes included, returns null.
			if (resp == null  ||resp.StatusCode  != System.Net.HttpStatusCode.OK)
				return null;
			return resp.RawBytes;

        }

        public async Task<dtoMposInitResponse> InitAccessAsync(string username, string password)
        {
            RestSharp.Validation.Require.Argument("username", username);
            RestSharp.Validation.Require.Argument("password", password);

            RestSharp.IRestResponse<dtoMposInitResponse> respData = null;

            // Reset before the request, so a failed login leaves no earlier session's reply in
            // place.
            this._accessHiCredits = new dtoMposInitResponse();


            var dtoInit = new dtoMposInitRequest();

            dtoInit.username = username;
            dtoInit.password = password;

            var call = new HiCreditsRestRequest();
            call.Method = RestSharp.Method.POST;
            call.ForceResource(this.AddOptionalParameters(Consts.INIT_ACCESS_PATH));
            call.AddBody(dtoInit);

			// Cleared on the shared _client, so this login carries only the body credentials, and
			// requests that follow have no authenticator until one is set again.
			this._client.Authenticator = null;

            respData = await this.ExecuteAsync<dtoMposInitResponse>(call).ConfigureAwait(false);
            // The reply is stored only when data was deserialised; the caller gets null otherwise.
            if (respData != null && respData.Data != null)
            {
                this._accessHiCredits = respData.Data;
            }

            return respData?.Data;

        }



        public async Task<dtoStatus> CloseAccessAsync(string userId, string password, dtoMposLogoutRequest logoutRequest)
        {
            RestSharp.Validation.Require.Argument("username", userId);
            RestSharp.Validation.Require.Argument("password", password);

            RestSharp.IRestResponse<dtoStatus> respData = null;

            var call = new HiCreditsRestRequest();

            this.AddAuthentication(userId, password);
            call.Method = RestSharp.Method.POST;

            // A null logoutRequest is replaced by an empty one, so the POST always carries a body.
            if (logoutRequest != null)
            {
                call.AddBody(logoutRequest);
            }
            else
            {
                call.AddBody(new dtoMposLogoutRequest());
            }

            call.ForceResource(this.AddOptionalParameters(Consts.CLOSE_ACCESS_PATH));



            respData = await this.ExecuteAsync<dtoStatus>(call).ConfigureAwait(false);

            return respData?.Data;


        }

        public async Task<dtoPosSettingsResponse> GetPosSettingAsync(string userid, string password)
        {

            RestSharp.IRestResponse<dtoPosSettingsResponse> respData = null;


            var call = new HiCreditsRestRequest();

            this.AddAuthentication(userid, password);
            // A GET with no body; the settings come back as the deserialised Data, or null.
            call.Method = RestSharp.Method.GET;
            call.ForceResource(this.AddOptionalParameters(Consts.POS_SETTING_PATH));

            respData = await this.ExecuteAsync<dtoPosSettingsResponse>(call).ConfigureAwait(false);
            

            return respData?.Data;


        }

        public async Task<dtoDetailMerchantResponse> getDetailMerchantAsync(string userId, string password)
        {
            RestSharp.Validation.Require.Argument("userId", userId);
            RestSharp.Validation.Require.Argument("password", password);

            RestSharp.IRestResponse<dtoDetailMerchantResponse> respData = null;

            var call = new HiCreditsRestRequest();
            this.AddAuthentication(userId, password);
            call.Method = RestSharp.Method.GET;
            call.ForceResource(this.AddOptionalParameters(Consts.INFO_MERCHANT_PATH));


            respData = await this.ExecuteAsync<dtoDetailMerchantResponse>(call).ConfigureAwait(false);


            return respData?.Data;

        }


        /// <summary>
        /// Awaits without ConfigureAwait, so the CheckResponse step resumes on the captured
        /// context, while the public callers then resume with ConfigureAwait(false).
        /// </summary>
        private async Task<RestSharp.IRestResponse<T>> ExecuteAsync<T>(IRestRequest request) where T : new()
        {
            RestSharp.IRestResponse<T> r = await this._client.ExecuteAsync<T>(request);

            this.CheckResponse(r);
            return r;
        }

        private async Task<RestSharp.IRestResponse> ExecuteAsync(IRestRequest request)
        {
            RestSharp.IRestResponse r = await this._client.ExecuteAsync(request);

            this.CheckResponse(r);
            return r;
        }

        /// <summary>
        /// Posts the same firmware fields as the download and reports whether the back-end accepted
        /// the confirmation.
        /// </summary>
        public async Task<bool> ConfirmUpdateAsync(
            string userId, string password, string prodCode, string prodRel, string posId, string termId, string cb2name)
        {
            RestSharp.Validation.Require.Argument("userId", userId);
            RestSharp.Validation.Require.Argument("password", password);
            RestSharp.Validation.Require.Argument("prodRel", prodRel);
            RestSharp.Validation.Require.Argument("posId", posId);
            RestSharp.Validation.Require.Argument("termId", termId);
            RestSharp.Validation.Require.Argument("prodCode", prodCode);
			

            dtoMposFirmwareRequest request = new dtoMposFirmwareRequest();
            request.firmwareVersion = prodRel;
            request.productName = prodCode;
            request.posId = posId;
            request.termId = termId;
            request.cb2Name = cb2name;

            var call = new HiCreditsRestRequest();
            this.AddAuthentication(userId, password);
            call.Method = RestSharp.Method.POST;
            call.ForceResource(this.AddOptionalParameters(Consts.CONFIRM_UPDATE_PATH));

            call.AddBody(request);

			var resp = await this.ExecuteAsync<dtoStatus>(call).ConfigureAwait(false);

            // True only for a non-error dtoStatus whose statusCode is the string 201; e.g. a
            // statusCode of 200 without an error still gives false, as does a missing reply.
            if (resp != null
                && resp.Data != null
                && !resp.Data.IsError()
                && resp.Data.statusCode == "201")
            {
                return true;
            }
            else
            {
                return false;
            }
        }

    }
}
