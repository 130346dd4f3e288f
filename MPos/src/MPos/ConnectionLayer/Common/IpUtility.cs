namespace MPos.ConnectionLayer.Common {
	public class IpUtility {
		public static string decimalizeIpAddress(string ipAddress) {
			string decIp = "";
			string[] octects = ipAddress.Split(new char[] { '.' });

			for (int i=0; i<octects.Length; i++) {
				string octect = octects[i];
				decIp += octect.Substring(findFirstMeaningfulDigit(octect));
				if (i < (octects.Length - 1)) {
					decIp += ".";
				}
			}
			return decIp;
		}

		/// <summary>
		/// An all-zero part yields its last index, so "000" keeps a single "0".
		/// </summary>
		static int findFirstMeaningfulDigit(string octect) {
			int firstMeaningfulDigit = octect.Length - 1;
			for (int i=0; i<octect.Length; i++) {
				if (octect[i] != '0') {
					firstMeaningfulDigit = i;
					break;
				}
			}
			return firstMeaningfulDigit;
		}
	}
}
