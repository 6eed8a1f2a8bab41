using System;
using System.ComponentModel;
using System.Web;
using System.Web.Services;
using System.Configuration;
using TelteRo.Util;
namespace ZALRIMEX.FlashAdminTool.AuthenticationWebService
{
	public class	FlashAdminToolAuthentication	: System.Web.Services.WebService
	{
		private System.ComponentModel.IContainer components = null;
		public FlashAdminToolAuthentication()
		{
			InitializeComponent();
		}

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);		
		}
		#endregion

		#region WebMethods


		[ WebMethod]
		public string AuthenticateUser(string username, string password)
		{
			//Need to do this because Web Method returns Encrypted values so that they would not be easily sniffed by packet sniffers
			string userNameToAuthenticate = Product.DecryptTripleDES(username);
			string passwordToAuthenticate = Product.DecryptTripleDES(password);

			//Read the authentication from the web config
			string userNamesAll = ConfigurationSettings.AppSettings["UserNames"];
			string passwordsAll = ConfigurationSettings.AppSettings["Passwords"];
			string producerIdAll = ConfigurationSettings.AppSettings["ProducerIds"];

			// The three settings are parallel ';'-separated lists, so entry i of each belongs to
			// one user. Reordering one list alone pairs users with the wrong password or producer
			// id. A missing setting makes Split throw.
			String[] userNames = userNamesAll.Split(';');
			String[] passwords = passwordsAll.Split(';');
			String[] producerIds = producerIdAll.Split(';');

			//Loop through the arrays and trying to authentication the user.
			for(int i = 0; i < userNames.Length; i++)
			{
				//Return the User's Producer Id encrypted in TripleDes if they are Authenticated
				if( userNames[i].Equals( userNameToAuthenticate ) && passwords.Length > i && passwords[i].Equals( passwordToAuthenticate ) )   
				{
					// A matched user with no producer id at that index gets the same encrypted
					// "NotAuthenticated" reply as a failed login.
					if(producerIds.Length > i)
						return Product.EncryptTripleDES(producerIds[i]);
					else
						return Product.EncryptTripleDES("NotAuthenticated");
				}
			}
			// The first matching index wins, so later duplicate user names are never checked.
			return Product.EncryptTripleDES("NotAuthenticated");
		}

		#endregion
	}
}
