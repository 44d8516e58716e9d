/*
 * Sends a language change for the current user and records whether the server accepted it. When a
 * change is rejected, it calls UpdateCurrentLanguage with the language from the reply.
 */
using DRAROVO.GoalOn.Frontend.Protocol;
using XLua;
namespace SuperGoal
{
	[Hotfix(HotfixFlag.Stateless)]
	public class LanguageSelectionManager : MgrSingleton<LanguageSelectionManager>
	{
				bool isSuccess = false;


		public bool ChangeLanguageSuccess
		{
			get
			{
				return isSuccess;
			}
		}

		public void RequestChangeLanguage(LanguageType languageType)
		{
			ChangeLanguageRequest request;
			request = new ChangeLanguageRequest();
			request.UserID = MgrSingleton<DRAROVOUserManager>.instance.UserID;
			request.Language = languageType;
			
			MgrSingleton<WebSocketWorker>.instance.SendRequestAsync(request);
		}

		public void HandleChangeLanguage(LanguageType language, bool success)
		{
			// ChangeLanguageSuccess reports this latest result.
			isSuccess = success;

			if (!isSuccess)
			{
				MgrSingleton<LanguageController>.instance.UpdateCurrentLanguage((ClientLanguageType)language);
			}
		}
	}
}
