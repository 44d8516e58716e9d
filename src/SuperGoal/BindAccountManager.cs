using DRAROVO.GoalOn.Frontend.Protocol;

namespace SuperGoal
{
    /// <summary>
    /// Finishes binding a social account to the signed-in user: keeps the returned user and tells
    /// the page that started the binding and the header.
    /// </summary>
    public static class BindAccountManager
    {
        public static void HandleBindResult(LoginResult result)
        {
            if (result == null)
            {
                return;
            }
            if (result.User != null)
            {
                MgrSingleton<DRAROVOUserManager>.instance.SetUser(result.User);
            }

            if (MgrSingleton<PlatformManager>.instance.optionType == PlatformManager.OptionType.GuideBind)
            {
                MgrSingleton<PageManager>.instance.refreshPage("BindAccountPage", "bindingSuccess");
            }
            else
            {
                MgrSingleton<PageManager>.instance.refreshPage("UserInfoPage", "bindingSuccess");
            }
            MgrSingleton<PageManager>.instance.sendPageMessage("HeaderPage", "bindingSuccess");
            // Later sign-ins are logins again.
            MgrSingleton<PlatformManager>.instance.optionType = PlatformManager.OptionType.Login;
        }
    }
}
