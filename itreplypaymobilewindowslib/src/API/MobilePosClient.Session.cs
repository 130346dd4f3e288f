using System;
using System.Threading.Tasks;
using MPos.ConnectionLayer;
using it.reply.pay.mobile.windows.lib.Data;
using it.reply.pay.mobile.windows.lib.Enums;

namespace it.reply.pay.mobile.windows.lib.API
{
	/// <summary>
	/// Classe che implementa le interfacce per il POS mobile
	/// </summary>
	public sealed partial class MobilePosClient
	{

		/// <summary>
		/// Metodo per l'inizializzazione dell'SDK
		/// </summary>
		public async Task<MobilePosInitCode> Initialize( string username, string password, bool skipLogin = false)
		{
			logger.info( "Initialize - Username: " + username );
			logger.info( "HiCredits Server: " + myClientHiCredits.Client.BaseUrl );
			if ( _active == true )
			{
				//controllo ulteriore
				if ( ( _mobilePosStatusCode != MobilePosStatusCode.INIT_UNKNOWN )
				    && ( _mobilePosStatusCode != MobilePosStatusCode.POS_DISCONESSO ) )
				{
					// Check the status and sync ...
					if ( PosStatus.Code == MobilePosStatusCode.POS_OCCUPATO && clWrapper.PosStatus.getPosStatusCode() == PosStatusCode.POS_STATUS_OPERATIVE )
					{
						// "You already initialize the SDK, but the CL is now free. 
						// It's possible that a POS status notification is delayed or lost, 
						// we will resync the status now and return ERROR_INIT_INITIALIZED_CORRECTLY; the user could try again to call the initialize."
						TransactOpInProgress = false;
						NotifyAndSetStatus( MobilePosStatusCode.POS_OPERATIVO );
					}
					return MobilePosInitCode.INIT_ALREADY_STARTED;
				}
			}

            NotifyAndSetStatus(MobilePosStatusCode.POS_DISCONESSO);

            await transToRecover.ReadFromFile();
		    if (transToRecover.LastNewTransactionId != null)
		    {
		        connErrStatus.CheckAndSetConnErr();
		    }

			//webserviceCall
			// post credentials
		    if ( !skipLogin )
		    {
		        _accessDataHiCredits = await myClientHiCredits.InitAccess( username, password );
		    }

			//errore credenziali
			if ( _accessDataHiCredits != null && _accessDataHiCredits.IsError() )
			{
				NotifyAndSetStatus( MobilePosStatusCode.POS_NON_ABILITATO );
				var error = _accessDataHiCredits.errorCode;
				return ErrorMapping.CreateErrorInitCode( error );
			}
			//controllo sulla connessione?
			if ( _accessDataHiCredits == null )
			{
				_active = false;
				return MobilePosInitCode.INIT_NETWORK_ERROR;
			}

			//se non ci sono già le impostazioni
			// potremmo chiamarle anche se ci sono sempre, verifica che siano giuste su link server.
			if ( _posSettingsHiCredits == null || !CheckForNewPaxClientKey() )
			{
				_posSettingsHiCredits =
					await myClientHiCredits.posSettingRequest( _accessDataHiCredits.userid, _accessDataHiCredits.password );
			}
			//errore
			if ( _posSettingsHiCredits != null && _posSettingsHiCredits.IsError() )
			{
				NotifyAndSetStatus( MobilePosStatusCode.POS_NON_ABILITATO );
				var error = _posSettingsHiCredits.errorCode;
				return ErrorMapping.CreateErrorInitCode( error );
			}
			//controllo sulla connessione?
			if ( _posSettingsHiCredits == null )
			{
				_active = false;
				return MobilePosInitCode.INIT_NETWORK_ERROR;
			}

			devId.paxClientKey = _posSettingsHiCredits.paxClientKey;
			devId.username = username;

			//usa quelle di posSettingsResponse se ci sono
			dtoMerchantScenResponse[] scenEnabledList = _accessDataHiCredits.merchantScenEnableList; //inizializzazione sbagliata
			if ( _posSettingsHiCredits.merchantScenEnableList != null )
				scenEnabledList = _posSettingsHiCredits.merchantScenEnableList; //scaricata successivamente

            _acceptedPayments.Clear();

			foreach (dtoMerchantScenResponse scen in scenEnabledList)
			{
				if ( scen.code == codeScenarioType.CHIP )
					_acceptedPayments.Add( paymentType.CHIP );
				if ( scen.code == codeScenarioType.CTLS )
					_acceptedPayments.Add( paymentType.CTLS );
				if ( scen.code == codeScenarioType.QR )
					_acceptedPayments.Add( paymentType.QR );
			}

			await clWrapper.Startup();

            _active = true;
			return MobilePosInitCode.INIT_REQUEST_SUCCESS;
		}

		/// <summary>
		/// Metodo per il logout dall'SDK
		/// Chiamare quando non si fanno operazioni con il POS su un pannnello Xamarin
		/// o quando si cambia pagina (View.Disaper of MasterDetailPage)
		/// </summary>
		public async Task<bool> Deinitialize( dtoMposLogoutRequest logoutRequest, bool skipLogout )
		{
			logger.info( "Deinitialize" );

			if ( _accessDataHiCredits == null )
				return true;

			if ( _mobilePosStatusCode == MobilePosStatusCode.POS_OPERATIVO )
				await clWrapper.DisconnectPos();
			await clWrapper.Shutdown();

			bool ret = true;
			if ( skipLogout == false )
			{
				dtoStatus dto = await myClientHiCredits.CloseAccess( _accessDataHiCredits.userid, _accessDataHiCredits.password,
				                                                     logoutRequest );
				if ( dto == null || dto.IsError() )
					ret = false;
			}

			_active = false;

			return ret;
		}

		#region SUPPORT REQUEST
		/// <summary>
		/// Metodo per richiedere l'elenco delle domande possibili
		/// da inviare al Server per le seconde password
		/// </summary>
		public async Task<dtoQuestionsListResponse> GetSupportQuestionList()
		{
			dtoQuestionsListResponse qResp = await myClientHiCredits.GetSupportQuestionList( _accessDataHiCredits.userid, _accessDataHiCredits.password );
			if ( qResp != null )
			{
			    return qResp;
			}
		    return null;
		}
		/// <summary>
		/// Metodo per chiedere una assistenza per il supporto
		/// </summary>
		public async Task<dtoStatus> SupportRequest( dtoSupportPageRequest supportReq )
		{
            logger.info("SupportRequest");
            if (supportReq == null)
            {
                logger.info("Error in parameter for SupportRequest");
                return null;
            }
			dtoStatus supportResponse = await myClientHiCredits.SupportRequest( _accessDataHiCredits.userid, _accessDataHiCredits.password, supportReq );
			return supportResponse;
		}
		#endregion

		#region TRANSACTION - SUPPORT - ERROR

		/// <summary>
		/// Richiede l'ultima Transazione Reversibile
		/// </summary>
		public async Task<MobilePosTransactionResponse> GetReversibleTransaction()
		{
			logger.info( "GetReversibleTransaction" );
			dtoMposTransactionResponse transResp = await myClientHiCredits.GetReversibleTransaction( _accessDataHiCredits.userid, _accessDataHiCredits.password );
			if ( transResp == null )
				return new MobilePosTransactionResponse( MobilePosTransactionRequestCode.TRANSACTION_NETWORK_ERROR );
			if ( transResp.IsError() )
				return new MobilePosTransactionResponse( ErrorMapping.CreateReversibleTransactionErrorCode( transResp.errorCode ) );
			if ( transResp.isReversible == true && transResp.paymentType!=paymentType.CASH && transResp.paymentType!=paymentType.OTHER   )
			{
				var risultato = await clWrapper.GetReverseInfoResult();
				if ( risultato != null )
				{
					if ( risultato.getTransactionResult().Equals( TransactionResultCode.RESULT_TRANSACTION_PERFORMED ) )
					{
						if ( transResp.total == risultato.Amount / 100m && transResp.stan == risultato.getStan() && transResp.terminalId == risultato.getTerminalId() )
							return new MobilePosTransactionResponse( MobilePosTransactionRequestCode.TRANSACTION_REQUEST_SUCCESS, transResp );
						return new MobilePosTransactionResponse( MobilePosTransactionRequestCode.TRANSACTION_NO_REVERSIBLE );
					}
					return new MobilePosTransactionResponse( MobilePosTransactionRequestCode.TRANSACTION_NO_REVERSIBLE );
				}
				return new MobilePosTransactionResponse( MobilePosTransactionRequestCode.TRANSACTION_REQUEST_SUCCESS, transResp );
			}
			return new MobilePosTransactionResponse( MobilePosTransactionRequestCode.TRANSACTION_NO_REVERSIBLE, transResp );
		}
		#endregion
	}
}
