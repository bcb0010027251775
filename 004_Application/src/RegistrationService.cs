/*
 * Decides whether this PC is registered by reading an encrypted identifier file, and registers it
 * by fetching sync credentials from a web service. The file holds one line encrypted with
 * AESCrypt, made of three comma-separated values: the sync_un value from the service, the MAC
 * address of the first active network interface at save time, and the terminal's IP address.
 * isPCRegistered re-registers only when the stored MAC matches the current one. RegisterDevice
 * calls GetDeviceCredentials, then rewrites the file and stores the credentials and IP address in
 * Constants for the terminal connection; failures end as false or null.
 */
using Application.Database;
using Domain;
using Domain.DTOs;
using Domain.Interfaces;
using Newtonsoft.Json;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.NetworkInformation;
using System.Text;

namespace Application
{
    public class RegistrationService : IRegistrationService
    {
		/// <summary>
		/// One client for the service's lifetime; every request carries the Basic header built in
		/// the constructor, a 20 second timeout and a 256000 byte response limit.
		/// </summary>
		private readonly HttpClient client;
        private string macAddress = "";

		public RegistrationService()
		{
			var byteArray = Encoding.UTF8.GetBytes(string.Format("{0}:{1}", "<USERNAME>", "<PASSWORD>"));
			var authHeader = Convert.ToBase64String(byteArray);
			client = new HttpClient()
			{
				MaxResponseContentBufferSize = 1024 * 250,
				Timeout = TimeSpan.FromSeconds(20)
			};
			client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic", authHeader);

            // FirstOrDefault gives null when no interface is up; when several are up, the order
            // the system lists them in decides which address is kept.
            macAddress = NetworkInterface
			.GetAllNetworkInterfaces()
			.Where(nic => nic.OperationalStatus == OperationalStatus.Up)
			.Select(nic => nic.GetPhysicalAddress().ToString())
			.FirstOrDefault();
		}

		public bool isPCRegistered()
		{
			try
			{
                string path = DatabaseHelper.GetIdentifierPath();
				if (File.Exists(path))
				{
					string[] splitIdentifier = GetIdentifier();
					// GetIdentifier returns null on a read or decrypt error; indexing it then
					// throws into the catch below, giving false.
					if (splitIdentifier[1] == macAddress)
					{
						 // The stored first value is sent again as the id, and the stored IP
						 // address is passed through so it is saved again and set for the
						 // connection.
						 return RegisterDevice(splitIdentifier[0], splitIdentifier[2]);
					}
				}
			}
			catch(Exception e)
			{
				Debug.WriteLine("Exception thrown when checking if database exists->" + e.Message);
			}
			return false;
		}

		public bool RegisterDevice(string id, string deviceIPAddress)
		{
			try
			{
				SyncParamsDTO result = GetDeviceCredentials(id);
				if (result != null)
				{
					// The file is rewritten with the service's sync_un rather than the id passed
					// in, so the next isPCRegistered call sends that value.
					SaveIdentifier(result.sync_un, deviceIPAddress);
					Constants.DEVICE_SYNC_DETAILS = result;
                    Constants.DEFAULT_CONNECTION_PARAMS.NetworkAddress = deviceIPAddress;
                    return true;
				}
            }
            catch(Exception e)
            {
                Debug.WriteLine("Error when registering device->" + e.Message);
            }
			return false;
		}

		public SyncParamsDTO GetDeviceCredentials(string id)
		{
			SyncDeviceModel model = new SyncDeviceModel()
			{
				Unique_device_id = AESCrypt.Encrypt(id),
				IsEncrypted = true
			};
            {
				// BaseAddress is set only on the first call, since HttpClient does not allow
				// changing it after a request has been sent.
				if (client.BaseAddress == null)
					client.BaseAddress = new Uri(Constants.URL);
				client.DefaultRequestHeaders.Accept.Clear();
				client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
				var jsonContent = JsonConvert.SerializeObject(model);
				var httpContent = new StringContent(jsonContent, Encoding.UTF8, "application/json");
				// .Result blocks until the POST completes or the timeout throws; that exception is
				// outside the inner try and reaches RegisterDevice's handler.
				var response = client.PostAsync("GetSyncAuth", httpContent).Result;
				if (response.IsSuccessStatusCode)
				{
					try
					{
						var resultString = response.Content.ReadAsStringAsync();
						RestResponse result = JsonConvert.DeserializeObject<RestResponse>(resultString.Result);
						if (result != null && result.success)
						{
							string decryptedSyncParams = AESCrypt.Decrypt(result.result);
							if (decryptedSyncParams != null)
							{
								return JsonConvert.DeserializeObject<SyncParamsDTO>(decryptedSyncParams);
							} 
						}
					}
                    catch(Exception ex)
                    {
                        Debug.WriteLine("Exception thrown when getting device details->" + ex.Message);
                    }
				} 
                else
                {
					Debug.WriteLine("Error when getting device details");
				}
				// Reached for a non-success status, an unsuccessful or unreadable reply, or a null
				// decryption result.
				return null;
			}
		}

		private void SaveIdentifier(string identifier, string deviceIPAddress)
		{
            try
            {
				// GetIdentifier splits on commas, so a value that itself contains a comma would
				// shift the three fields.
				var encryptedIdentifier = AESCrypt.Encrypt(identifier + "," + macAddress + "," + deviceIPAddress);
				string path = DatabaseHelper.GetIdentifierPath();
				FileInfo fileInfo = new FileInfo(path);
				if (fileInfo.Exists)
				{
					fileInfo.Delete();
				}
				// The old file is deleted so Create starts empty; GetBytes below writes no byte
				// order mark even though the encoding is built with one enabled.
				using (FileStream fileStream = fileInfo.Create())
				{
					Byte[] fileInformation = new UTF8Encoding(true).GetBytes(encryptedIdentifier);
					fileStream.Write(fileInformation, 0, fileInformation.Length);
				}
			}
            catch(Exception e)
            {
                Debug.WriteLine("Exception thrown when saving identifier to file->" + e.Message);
            }
		}

		public string[] GetIdentifier()
		{
            try
            {
				string path = DatabaseHelper.GetIdentifierPath();
				string[] result = null;
				string identifier = "";

				// Only the first line is read; an empty file leaves result null, which is returned
				// as is.
				using (StreamReader reader = File.OpenText(path))
				{
					var s = "";
					if ((s = reader.ReadLine()) != null)
					{
						result = AESCrypt.Decrypt(s).ToString().Split(',');
						identifier = result[0];
						var macAddress = result[1];
						// Reading the file also sets the terminal address in the shared connection
						// parameters, before any registration check succeeds.
						Constants.DEFAULT_CONNECTION_PARAMS.NetworkAddress = result[2];
					}
				}
				return result;

			}
            catch(Exception e)
            {
                Debug.WriteLine("Exception thrown when getting the device identifier->" + e.Message);
                return null;
            }
		}
	}
}
