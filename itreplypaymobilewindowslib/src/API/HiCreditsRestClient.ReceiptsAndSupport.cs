using System;

using System.Net;

using Newtonsoft.Json;
using System.Threading.Tasks;

using RestSharp;
using RestSharp.Deserializers;
using RestSharp.Validation;

using it.reply.pay.mobile.windows.lib.Rest;
using it.reply.pay.mobile.windows.lib.Data;
using it.reply.pay.mobile.windows.lib.Common;
using it.reply.pay.mobile.windows.lib.XML;

namespace it.reply.pay.mobile.windows.lib.API
{
	public sealed partial class HiCreditsRestClient
	{
		/// <summary>
		/// If a customer_sms string is specified, it is used to send the receipt to the customer via sms (only the pdf link).
		/// </summary>
		/// <returns>The email async.</returns>
		/// <param name="userId">User identifier.</param>
		/// <param name="password">Password.</param>
		/// <param name="transId">Trans identifier.</param>
		/// <param name="customer_email">Customer email.</param>
		/// <param name="customer_sms">Customer SMS.</param>
		public async Task<dtoStatus> SendEmailAsync(string userId, string password, string transId, string customer_email, string customer_sms)
		{
			Require.Argument("userId", userId);
			Require.Argument("password", password);
			Require.Argument("transId", transId);
			Require.Argument("customer_email", customer_email);

			var request = new HiCreditsRestRequest();

			this.AddAuthentication(userId, password);

			request.Method = Method.GET;

			if( string.IsNullOrEmpty(customer_sms) )
				request.ForceResource( this.AddOptionalParameters(Consts.TRANSACTIONS_PATH + "/{transId}" + Consts.SENDEMAIL_SUBPATH + "?customer-email={customer-email}") );
			else
				request.ForceResource( this.AddOptionalParameters(Consts.TRANSACTIONS_PATH + "/{transId}" + Consts.SENDEMAIL_SUBPATH + "?customer-email={customer-email}&customer-sms={customer-sms}") );

			request.AddParameter("transId", transId, ParameterType.UrlSegment);
			request.AddParameter("customer-email", customer_email, ParameterType.UrlSegment );
			if (!string.IsNullOrEmpty (customer_sms))
				request.AddParameter ("customer-sms", customer_sms, ParameterType.UrlSegment );

			var result = await ExecuteAsync<dtoStatus>(request).ConfigureAwait(continueOnCapturedContext:false);

			return result != null ? result.Data : null;
		}

		/// <summary>
		/// Sends the email async.
		/// </summary>
		/// <returns>The email async.</returns>
		/// <param name="userId">User identifier.</param>
		/// <param name="password">Password.</param>
		/// <param name="transId">Trans identifier.</param>
		/// <param name="customer_email">Customer email.</param>
		public Task<dtoStatus> SendEmailAsync(string userId, string password, string transId, string customer_email)
		{
			return this.SendEmailAsync (userId, password, transId, customer_email, null);
		}



		/// <summary>
		/// Gets the transaction receipt async.
		/// </summary>
		/// <returns>The transaction receipt async.</returns>
		/// <param name="userId">User identifier.</param>
		/// <param name="password">Password.</param>
		/// <param name="transId">Trans identifier.</param>
		public async Task<dtoReturnData> GetTransactionReceiptAsync(string userId, string password, string transId)
		{
			Require.Argument("userId", userId);
			Require.Argument("password", password);
			Require.Argument("transId", transId);

			var request = new HiCreditsRestRequest();

			this.AddAuthentication(userId, password);

			request.Method = Method.GET;

			request.ForceResource( this.AddOptionalParameters(Consts.TRANSACTIONS_PATH + "/{transId}" + Consts.RECEIPT_SUBPATH) ); 

			request.AddParameter("transId", transId, ParameterType.UrlSegment);
			request.AddHeader("Accept", "application/pdf");

			var response = await ExecuteAsync(request).ConfigureAwait(continueOnCapturedContext:false);

			if (response != null)
			{
				if (response.StatusCode == System.Net.HttpStatusCode.OK)
					return new dtoReturnData() { RawData = response.RawBytes };

				var deserializer = new DynamicXmlDeserializer();
				return deserializer.DeserializeFromString<dtoReturnData>(response.Content);
			}

			return null;
		}


		/// <summary>
		/// Saves the service receipt async.
		/// </summary>
		/// <returns>The service receipt async.</returns>
		/// <param name="userId">User identifier.</param>
		/// <param name="password">Password.</param>
		/// <param name="receipt">Receipt.</param>
		public async Task<dtoStatus> SaveServiceReceiptAsync(string userId, string password, dtoReceipt receipt)
		{
			Require.Argument("userId", userId);
			Require.Argument("password", password);
			Require.Argument("receipt", receipt);

			var request = new HiCreditsRestRequest();

			this.AddAuthentication(userId, password);

			request.Method = Method.POST;

			request.ForceResource( this.AddOptionalParameters(Consts.SAVE_SERVICE_RECEIPT_PATH) );

			request.AddBody(receipt);

			var result = await ExecuteAsync<dtoStatus>(request).ConfigureAwait(continueOnCapturedContext:false);

			return result != null ? result.Data : null;
		}


		/// <summary>
		/// Saves the customer signature async.
		/// </summary>
		/// <returns>The customer signature async.</returns>
		/// <param name="userId">User identifier.</param>
		/// <param name="password">Password.</param>
		/// <param name="transId">Trans identifier.</param>
		/// <param name="imageBytes">Image bytes.</param>
		public async Task<dtoStatus> SaveCustomerSignatureAsync(string userId, string password, string transId, byte[] imageBytes)
		{
			Require.Argument("userId", userId);
			Require.Argument("password", password);
			Require.Argument("transId", transId);
			Require.Argument("image", imageBytes);

			var request = new HiCreditsRestRequest();

			this.AddAuthentication (userId, password);

			request.Method = Method.POST;

			request.ForceResource ( this.AddOptionalParameters(Consts.TRANSACTIONS_PATH + "/{transId}" + Consts.SIGNATURE_SUBPATH) );

			request.AddParameter ("transId", transId, ParameterType.UrlSegment);

			var base64EncodedSignature = System.Convert.ToBase64String(imageBytes, 0, imageBytes.Length);
			request.AddParameter ("text/plain", base64EncodedSignature, ParameterType.RequestBody); 

			var result = await ExecuteAsync<dtoStatus>(request).ConfigureAwait(continueOnCapturedContext:false);

			return result != null ? result.Data : null;
		}



		/// <summary>
		/// Gets the customer signature async.
		/// </summary>
		/// <returns>The customer signature async.</returns>
		/// <param name="userId">User identifier.</param>
		/// <param name="password">Password.</param>
		/// <param name="transId">Trans identifier.</param>
		public async Task<dtoReturnData> GetCustomerSignatureAsync(string userId, string password, string transId)
		{
			Require.Argument("userId", userId);
			Require.Argument("password", password);
			Require.Argument("transId", transId);

			var request = new HiCreditsRestRequest();

			this.AddAuthentication (userId, password);

			request.Method = Method.GET;

			request.ForceResource ( this.AddOptionalParameters(Consts.TRANSACTIONS_PATH + "/{transId}" + Consts.SIGNATURE_SUBPATH) );

			request.AddParameter ("transId", transId, ParameterType.UrlSegment);

			request.AddHeader("Accept", "image/png");

			var response = await ExecuteAsync(request).ConfigureAwait(continueOnCapturedContext:false);

			if (response != null)
			{
				if (response.StatusCode == System.Net.HttpStatusCode.OK)
					return new dtoReturnData() { RawData = response.RawBytes };

				var deserializer = new DynamicXmlDeserializer();
				return deserializer.DeserializeFromString<dtoReturnData>(response.Content);
			}

			return null;
		}



		/// <summary>
		/// Asks a technical support. User is offered with a list of questions. Then the receipt is displayed with contact information.
		/// </summary>
		/// <returns>The request async.</returns>
		/// <param name="userId">User identifier.</param>
		/// <param name="password">Password.</param>
		/// <param name="supportReq">Support req.</param>
		public async Task<dtoStatus> SupportRequestAsync(string userId, string password, dtoSupportPageRequest supportReq)
		{
			Require.Argument("userId", userId);
			Require.Argument("password", password);
			Require.Argument("supportReq", supportReq);

			var request = new HiCreditsRestRequest();

			this.AddAuthentication(userId, password);

			request.Method = Method.POST;

			request.ForceResource(this.AddOptionalParameters(Consts.SUPPORT_REQUEST_PATH));

			request.AddBody(supportReq);

			var result = await ExecuteAsync<dtoStatus>(request).ConfigureAwait(continueOnCapturedContext:false);

			return result != null ? result.Data : null;
		}

		/// <summary>
		/// Gets a list of questions (for display to the operator)
		/// </summary>
		/// <returns>list async.</returns>
		/// <param name="userId">User identifier.</param>
		/// <param name="password">Password.</param>
		public async Task<dtoQuestionsListResponse> QuestionsListAsync(string userId, string password)
		{
			Require.Argument("userId", userId);
			Require.Argument("password", password);

			var request = new HiCreditsRestRequest();

			this.AddAuthentication(userId, password);

			request.Method = Method.GET;

			request.ForceResource(this.AddOptionalParameters(Consts.SUPPORT_QUESTION_LIST_PATH));

			var result = await ExecuteAsync<dtoQuestionsListResponse>(request).ConfigureAwait(continueOnCapturedContext:false);

			if (result != null && result.Data != null)
				return result.Data;

			return null;
		}


		/// <summary>
		/// Lists the mpos transactions paginated async.
		/// </summary>
		/// <returns>The mpos transactions paginated async.</returns>
		/// <param name="userId">User identifier.</param>
		/// <param name="password">Password.</param>
		/// <param name="page">Page of returned values.</param>
		/// <param name="page_size">Number of records per page.</param>
		/// <param name="date_from">Start date to search.</param>
		/// <param name="date_to">Stop date to search.</param>
		/// <param name="device">Device id of the terminal.</param>
		public async Task<dtoMposTransactionsResponse> ListMposTransactionsPaginatedAsync(string userId, string password, int page, int page_size, DateTime date_from, DateTime date_to, string device)
		{
			Require.Argument("userId", userId);
			Require.Argument("password", password);
			Require.Argument("page", page);
			Require.Argument("page_size", page_size);
			Require.Argument("date_from", date_from.ToString());
			Require.Argument("date_to", date_to.ToString());
			Require.Argument("device", device);

			var request = new HiCreditsRestRequest();

			this.AddAuthentication(userId, password);

			request.Method = Method.GET;

			string url = Consts.MPOS_TRANSACTIONS_LIST_PATH + "?page={page}&page-size={pagesize}&date_from={date_from}&date_to={date_to}";

			if (!string.IsNullOrEmpty (device))
				url += "&device={device}";

			request.ForceResource(this.AddOptionalParameters(url));

			request.AddParameter ("page", page, RestSharp.ParameterType.UrlSegment);
			request.AddParameter ("pagesize", page_size, RestSharp.ParameterType.UrlSegment);
			request.AddParameter ("date_from", date_from.ToString(Consts.DEFAULT_DATE_FORMAT), RestSharp.ParameterType.UrlSegment);
			request.AddParameter ("date_to", date_to.ToString(Consts.DEFAULT_DATE_FORMAT), RestSharp.ParameterType.UrlSegment);

			if (!string.IsNullOrEmpty (device))
				request.AddParameter ("device", device, RestSharp.ParameterType.UrlSegment);

			var result = await ExecuteAsync<dtoMposTransactionsResponse>(request).ConfigureAwait(continueOnCapturedContext:false);

			if (result != null && result.Data != null) {
				return result.Data;
			} else
				return null;
		}

	}
}
