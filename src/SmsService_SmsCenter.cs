/*
 * Sends SMS with HTTP GET requests built from a query-string template. ParsedAddress fills in the
 * user, the password as stored, the sender and the type, and each send then adds the message and
 * recipients. The reply has one line per recipient, and each line holds three comma-separated
 * "name:value" pairs read as status code, message id and number. GetDescAndStatus maps the status
 * code to a translated description and an SmsStatus. Batches are capped at 100 recipients, sent as
 * one comma-joined list, and get ExtraParams appended; the single send does not append them.
 */
using System;
using System.Linq;
using Mirivio.Business;
using Mirivio.Core.Smsing;
using Mirivio.Langs;
using Mirivio.Tools;
using System.Net;
using System.IO;

namespace Mirivio.Smsing
{
	[TranslateIgnore]
	class SmsService_SmsCenter : SmsServiceStandard    
    {
		#region Http parameters
		/// <summary>
		/// {msg} and {to} are filled per call; the other placeholders are filled by ParsedAddress.
		/// </summary>
		const string getAddress = "http://api.statsms.net/send.php?user={usr}&pass={pswd}&number={to}&from={from}&text={msg}&type={flash}";
		#endregion

		public SmsService_SmsCenter(ISessionable Session) : base(Session)	{}

		/// <summary>
		/// Null or empty gives an empty string; anything else is percent-escaped with
		/// Uri.EscapeDataString.
		/// </summary>
		private static string Encode(string value)
		{
			return string.IsNullOrEmpty(value) ? string.Empty : Uri.EscapeDataString(value);
		}

        /// <summary>
        /// Only the text after the first ':' of each part is kept, trimmed. "s: 003,i: 77,n: 48500"
        /// gives status "003" (SmsDelivered), id "77" and number "48500". A part with no colon is
        /// kept whole, because IndexOf returns -1 and Substring(0) is used. A line that does not
        /// split into exactly three parts gives SmsOutput.Unknown.
        /// </summary>
        SmsOutput ParseSmsOutput(string strOut)
        {
			string[] result = strOut.Split(new char[] { ',' });
			if (result.Length == 3)
			{
				int index = result[0].IndexOf(':');
				string StatusId = result[0].Substring(index + 1).Trim();
				string Desc;
				SmsStatus SmsStatus;
				GetDescAndStatus(StatusId, out Desc, out SmsStatus);
				index = result[1].IndexOf(':');
				string MessageID = result[1].Substring(index + 1).Trim();
				index = result[2].IndexOf(':');
				string to = result[2].Substring(index + 1).Trim();
				return new SmsOutput(MessageID, to, Desc, SmsStatus);
			}

			return SmsOutput.Unknown;
        }

		/// <summary>
		/// Splits on '\n' and drops empty lines. A trailing '\r' ends up in the last part, where
		/// Trim removes it.
		/// </summary>
		private SmsOutput[] ParseSmsOutputs(string result)
		{
			var responses = result.Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
			var outputs = new SmsOutput[responses.Length];

			int i = 0;
			foreach (var response in responses)
			{
				outputs[i] = ParseSmsOutput(response);
				i++;
			}

			return outputs;
		}

		/// <summary>
		/// An unlisted code leaves "UNKNOWN" with SmsPending. Codes 002, 003, 004, 008 and 011
		/// count as SmsDelivered, even the queued ones. Every other listed code is SmsFailed.
		/// </summary>
		void GetDescAndStatus(string statusId, out string Desc, out SmsStatus SmsStatus)
		{
			Desc = "UNKNOWN";
			SmsStatus = SmsStatus.SmsPending;
			switch (statusId)
			{
				case "000":
					Desc = CoreTools.Translate("Brak połączenia z smsc");
					SmsStatus = SmsStatus.SmsFailed;
					break;
				case "001":
					Desc = CoreTools.Translate("Brak autoryzacji, błędny login lub hasło");
					SmsStatus = SmsStatus.SmsFailed;
					break;
				case "002":
					Desc = CoreTools.Translate("Wiadomość została zakolejkowana do wysłania (odebrana przez smsc)");
					SmsStatus = SmsStatus.SmsDelivered;
					break;
				case "003":
					Desc = CoreTools.Translate("Wiadomość została wysłana do odbiorcy");
					SmsStatus = SmsStatus.SmsDelivered;
					break;
				case "004":
					Desc = CoreTools.Translate("Wiadomość odebrana przez odbiorcę (potwierdzenie odbioru)");
					SmsStatus = SmsStatus.SmsDelivered;
					break;
				case "005":
					Desc = CoreTools.Translate("Błąd wiadomości");
					SmsStatus = SmsStatus.SmsFailed;
					break;
				case "007":
					Desc = CoreTools.Translate("Błąd w dostarczeniu wiadomości");
					SmsStatus = SmsStatus.SmsFailed;
					break;
				case "008":
					Desc = CoreTools.Translate("Wiadomość odebrana przez sms center");
					SmsStatus = SmsStatus.SmsDelivered;
					break;
				case "009":
					Desc = CoreTools.Translate("Błąd sieci GSM (nieznany prefix numeru odbiorcy)");
					SmsStatus = SmsStatus.SmsFailed;
					break;
				case "010":
					Desc = CoreTools.Translate("Wiadomość wygasła z powodu niemożliwości jej dostarczenia do odbiorcy");
					SmsStatus = SmsStatus.SmsFailed;
					break;
				case "011":
					Desc = CoreTools.Translate("Wiadomość została zakolejkowana do późniejszego wysłania");
					SmsStatus = SmsStatus.SmsDelivered;
					break;
				case "012":
					Desc = CoreTools.Translate("Błąd providera, natychmiastowy kontakt z administratorem systemu");
					SmsStatus = SmsStatus.SmsFailed;
					break;
				case "101":
					Desc = CoreTools.Translate("Brak grafiki");
					SmsStatus = SmsStatus.SmsFailed;
					break;
				case "102":
					Desc = CoreTools.Translate("Niepoprawny format pliku graficznego");
					SmsStatus = SmsStatus.SmsFailed;
					break;
				case "103":
					Desc = CoreTools.Translate("Brak pola text w wiadomości lub pole text niepełne (nokia bookmark i wap push)");
					SmsStatus = SmsStatus.SmsFailed;
					break;
				case "104":
					Desc = CoreTools.Translate("Błędnie wypełnione lub brak pola nadawcy");
					SmsStatus = SmsStatus.SmsFailed;
					break;
				case "105":
					Desc = CoreTools.Translate("Pole text jest za długie");
					SmsStatus = SmsStatus.SmsFailed;
					break;
				case "106":
					Desc = CoreTools.Translate("Błędny lub brak pola numer");
					SmsStatus = SmsStatus.SmsFailed;
					break;
				case "107":
					Desc = CoreTools.Translate("Błędny parametr type");
					SmsStatus = SmsStatus.SmsFailed;
					break;
				case "108":
					Desc = CoreTools.Translate("Błędne wymiary grafiki");
					SmsStatus = SmsStatus.SmsFailed;
					break;
				case "109":
					Desc = CoreTools.Translate("Błędne parametry create_date lub expiry_date dla wap push");
					SmsStatus = SmsStatus.SmsFailed;
					break;
				case "110":
					Desc = CoreTools.Translate("SMSc nie obsługuje danego typu wiadomości");
					SmsStatus = SmsStatus.SmsFailed;
					break;
				case "113":
					Desc = CoreTools.Translate("Pole text jest za długie");
					SmsStatus = SmsStatus.SmsFailed;
					break;
				case "201":
					Desc = CoreTools.Translate("Błąd systemu, natychmiastowy kontakt z administratorem systemu");
					SmsStatus = SmsStatus.SmsFailed;
					break;
				case "202":
					Desc = CoreTools.Translate("Niewystarczająca ilość kredytów na koncie");
					SmsStatus = SmsStatus.SmsFailed;
					break;
				case "203":
					Desc = CoreTools.Translate("Działanie niedozwolone, natychmiastowy kontakt z administratorem systemu");
					SmsStatus = SmsStatus.SmsFailed;
					break;
				case "204":
					Desc = CoreTools.Translate("Konto nieaktywne. Najprawdopodobniej zablokowane");
					SmsStatus = SmsStatus.SmsFailed;
					break;
				case "205":
					Desc = CoreTools.Translate("Sieć docelowa zablokowana");
					SmsStatus = SmsStatus.SmsFailed;
					break;
				case "301":
					Desc = CoreTools.Translate("Brak lub błędny identyfikator wiadomości");
					SmsStatus = SmsStatus.SmsFailed;
					break;
			}
		}


		/// <summary>
		/// Rebuilt on each read from the current smsGatewayParam. It leaves {msg} and {to} in place
		/// for SendSms, and an empty FlashSMS becomes the type "sms".
		/// </summary>
		private string ParsedAddress
		{
			get
			{
				string parsedAddres = getAddress.Replace("{usr}", Encode(smsGatewayParam.UserName)).Replace("{pswd}", Encode(smsGatewayParam.Password)).Replace("{from}", Encode(smsGatewayParam.SenderNumber));
				var flash = smsGatewayParam.FlashSMS;
				if (string.IsNullOrEmpty(flash)) flash = "sms";
				return parsedAddres.Replace("{flash}", Encode(flash));
			}
		}

		/// <summary>
		/// Parses a single reply line. There is no recipient-limit check, and ExtraParams is not
		/// appended here.
		/// </summary>
		public override SmsOutput SendSms(string to, string sms)
		{
			string postAddress = ParsedAddress.Replace("{msg}", Encode(sms)).Replace("{to}", Encode(to));
			HttpWebRequest request = (HttpWebRequest)WebRequest.Create(postAddress);
			request.Method = "GET";
			using (HttpWebResponse httpWebResponse = (HttpWebResponse)request.GetResponse())
			using (var reader = new StreamReader(httpWebResponse.GetResponseStream()))
			{
				string result = reader.ReadToEnd();
				return ParseSmsOutput(result);
			}
		}

		public override SmsOutput[] SendSms(string[] to, string sms)
		{
			if (MaxRecipients > 0 && to.Length > MaxRecipients)
				throw new ToManyRecipientsException(this);

			// The message is escaped once. Each number is escaped on its own and joined with plain
			// commas, so ["+48 1","2"] gives "%2B48%201,2".
			string postAddress = ParsedAddress;
			postAddress = postAddress.Replace("{msg}", Encode(sms));
			//Łączenie tabli z numerami od 2011-07-05
			string strTo = "";
			int i = 1;
			foreach (var t in to)
			{
				strTo += i < to.Length ? Encode(t) + "," : Encode(t);
				i++;
			}
			postAddress = postAddress.Replace("{to}", strTo);
			// ExtraParams is appended unescaped, adding '&' unless it already starts with one.
			if (!string.IsNullOrEmpty(smsGatewayParam.ExtraParams))
			{
				if (smsGatewayParam.ExtraParams.StartsWith("&"))
				{
					postAddress += smsGatewayParam.ExtraParams;
				}
				else
				{
					postAddress += "&" + smsGatewayParam.ExtraParams;
				}
			}
			HttpWebRequest request = (HttpWebRequest)WebRequest.Create(postAddress);
			request.Method = "GET";
			using (HttpWebResponse httpWebResponse = (HttpWebResponse)request.GetResponse())
			using (var reader = new StreamReader(httpWebResponse.GetResponseStream()))
			{
				string result = reader.ReadToEnd();
				// The reply may hold several lines, so each one is parsed into its own output.
				return ParseSmsOutputs(result);
			}
		}

		/// <summary>
		/// A batch of 101 numbers throws ToManyRecipientsException before any request is made.
		/// </summary>
		public override int MaxRecipients
		{
			get { return 100; }
		}
	}
}
