/*
 * Checks the settings page, the forced sign-outs, the region block and contact us. Each test
 * starts a run on a fresh seeded folder with settings.json and reaches home through ToHome.
 * Besides the dump and the server log, the tests read playerprefs.json in the run's data folder,
 * to see whether the saved access token survives. The language-table test needs no run and reads
 * the tables from the test output folder.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

namespace SuperGoal.Tests
{
    /// <summary>
    /// J6 settings (switches, language, web pages, logout), the forced sign-outs and the region block, and J39 contact
    /// us, each from the program's start with the saved session (as J3) against data/settings.json.
    /// </summary>
    public class SettingsTests
    {
        /// <summary>
        /// Prefix of the settings page's switches and buttons in the dump.
        /// </summary>
        const string Settings = "ui_pushPage/SettingPage(Clone)/Pulice resources-1/";

        /// <summary>Home, after the popup queue's daily reward and win have been closed.</summary>
        internal static void ToHome(GameRun run)
        {
            // The won request is the last step before the home popups, so it is awaited with the
            // longer limit of 20. The two onClose clicks then close the daily reward and the win,
            // in that order.
            Assert.True(run.WaitFor("ws GetUserWonRequest", 20));
            run.Run("wait 3", "click onClose", "wait 1", "click onClose", "wait 1");
        }

        static string Prefs(GameRun run)
        {
            // The saved preferences are read as raw text, so a check can look for the access token
            // anywhere in them.
            return File.ReadAllText(Path.Combine(run.DataFolder, "playerprefs.json"));
        }

        [Fact]
        public void SettingsSwitchTheSoundChangeTheLanguageOpenTheTermsAndLogOut()
        {
            using (GameRun run = new GameRun("settings.json", GameRun.SeededDataFolder()))
            {
                ToHome(run);
                string screen = run.Run("click OnSetting", "wait 1", "show");
                // In this data, music starts OFF; one click on each switch turns music and sound
                // ON.
                Assert.Contains(Settings + "onSwitchMusic/MusicOFFTab \"OFF\"", screen);
                screen = run.Run("click onSwitchMusic", "click onSwitchSound", "show");
                Assert.Contains(Settings + "onSwitchMusic/MusicONTab \"ON\"", screen);
                Assert.Contains(Settings + "onSwitchSound/SoundONTab \"ON\"", screen);

                // Choosing Deutsch and confirming closes settings back to home and sends Language
                // 1 to the server.
                screen = run.Run("click onLanguage", "click onDeutsch", "click onLanguageOK", "wait 1", "show");
                Assert.Contains("HomePage(Clone)/OnSetting [button]", screen);
                Assert.DoesNotContain("SettingPage", screen);
                Assert.Contains("<- ws ChangeLanguageRequest {\"UserID\":1001,\"Language\":1}", run.ServerLog.ToString());

                // Texts are German now (no raw "@" key left on a page), and the web pages are the new language's documents.
                screen = run.Run("click OnSetting", "wait 1", "click onTermsOfUse", "wait 1", "show");
                Assert.Contains("PromptPage(Clone)/Style-1/promptTxt-1 \"Dies öffnet eine Webseite. Fortfahren?\"", screen);
                screen = run.Run("click onConfirm", "wait 1", "show");
                Assert.Contains("WebViewPage(Clone)/titleText \"Nutzungsbedingungen\"", screen);
                Assert.Contains("WebViewPage(Clone)/urlText \"http://127.0.0.1:8085//terms_of_use_de.htm\"", screen);

                screen = run.Run("click onBack", "wait 1", "click onPrivacyPolicy", "wait 1", "click onConfirm", "wait 1", "show");
                Assert.Contains("WebViewPage(Clone)/titleText \"Datenschutzerklärung\"", screen);
                Assert.Contains("WebViewPage(Clone)/urlText \"http://127.0.0.1:8085//privacy_policy_de.htm\"", screen);
                Assert.DoesNotContain("\"@", screen);

                screen = run.Run("click onBack", "wait 1", "click onLogOut");
                Assert.True(run.WaitFor("ws LogoutUserRequest"));
                screen = run.Run("wait 2", "show");
                // Logout sends the saved access token, and afterwards the preferences no longer
                // hold any access token.
                Assert.Contains("<- ws LogoutUserRequest {\"AccessToken\":\"token-ann\"}", run.ServerLog.ToString());
                Assert.Contains("LoginPage(Clone)/onVisitor [button]", screen);
                Assert.DoesNotContain("HomePage", screen);
                Assert.DoesNotContain("AccessToken", Prefs(run));
            }
        }

        [Fact]
        public void EveryOfferedLanguageHasATableWithTheKeysOfTheEnglishOne()
        {
            string folder = Path.Combine(System.AppContext.BaseDirectory, "Resources", "Language");
            string[] english = Keys(Path.Combine(folder, "LanguageData_en_US.txt"));
            foreach (string language in Newtonsoft.Json.Linq.JObject.Parse(File.ReadAllText(Path.Combine(folder, "Langs.json"))).Properties().Select(p => p.Name))
            {
                // Each property name in Langs.json names a table that must have the English keys
                // in the same order. If a listed table is missing, File.ReadAllText throws and the
                // test fails.
                Assert.Equal(english, Keys(Path.Combine(folder, "LanguageData_" + language + ".txt")));
            }
        }

        /// <summary>A table's keys in order: entries "key TAB value", each ended by CR TAB, as LanguageController reads them.</summary>
        static string[] Keys(string table)
        {
            // Example: text "a\tA\r\tb\tB\r\t" splits into "a\tA", "b\tB" and a final empty piece,
            // which SkipLast drops; the text before each first tab gives ["a", "b"]. An entry with
            // no tab makes IndexOf return -1, and Substring throws.
            return File.ReadAllText(table).Split("\r\t").SkipLast(1).Select(entry => entry.Substring(0, entry.IndexOf('\t'))).ToArray();
        }

        [Fact]
        public void ForcedSignOutsLeadToTheLoginPageAndTheRegionBlockQuits()
        {
            using (GameRun run = new GameRun("settings.json", GameRun.SeededDataFolder()))
            {
                ToHome(run);
                // The pushed UnauthorizedMessage signs the user out to the login page with the
                // expiry prompt.
                run.Server.Push("UnauthorizedMessage", "{ \"UserID\": 1001 }");
                string screen = run.Run("wait 1", "show");
                Assert.Contains("LoginPage(Clone)/onVisitor [button]", screen);
                Assert.Contains("promptTxt-2 \"Your session has expired. Please log in again.\"", screen);
                // Unlike logout, the unauthorized notice keeps the saved session.
                Assert.Contains("token-ann", Prefs(run));
            }
            // A second run starts again from a signed-in home, so the device-change case does not
            // follow the sign-out above.
            using (GameRun run = new GameRun("settings.json", GameRun.SeededDataFolder()))
            {
                ToHome(run);
                run.Server.Push("LoginDeviceChangedMessage", "{ \"UserID\": 1001 }");
                string screen = run.Run("wait 1", "show");
                Assert.Contains("LoginPage(Clone)/onVisitor [button]", screen);
                Assert.Contains("promptTxt-2 \"Your account was logged in on another device.\"", screen);
                // Unlike the unauthorized notice, the device-change notice removes the saved
                // token.
                Assert.DoesNotContain("token-ann", Prefs(run));

                // The region notice replaces the login page with the block page; its Quit button
                // asks the engine to quit, which EngineHost.QuitRequested records.
                run.Server.Push("UserLocationUnAvailableNotification", "{ \"IsRegionAvailable\": false }");
                screen = run.Run("wait 1", "show");
                Assert.Contains("RegionalRestrictionPage(Clone)/RegionCheckHint \"Sorry, the game is not available in your region.\"", screen);
                Assert.Contains("RegionalRestrictionPage(Clone)/QuitAppBtn/QuitBtnTxt \"Quit\"", screen);
                Assert.DoesNotContain("LoginPage", screen);
                run.Run("click QuitAppBtn");
                Assert.True(EngineHost.QuitRequested);
            }
        }

        [Fact]
        public void ContactUsRefusesAMalformedEmailThenSendsTheMessage()
        {
            using (GameRun run = new GameRun("settings.json", GameRun.SeededDataFolder()))
            {
                ToHome(run);
                string screen = run.Run("click OnSetting", "wait 1", "click onContactUs", "wait 1",
                    "type contactUsInputField The odds froze during the match", "type emailInputField ann@example",
                    "click onSendSuggestions", "wait 1", "show");
                // The malformed address is refused with a prompt; the page stays open and no
                // feedback request is sent.
                Assert.Contains("PromptPage(Clone)/Style-1/promptTxt-1 \"Please enter a valid email address.\"", screen);
                Assert.Contains("ContactUsPage(Clone)/ContactFillContent/onSendSuggestions [button]", screen);
                Assert.False(run.Received("ws SendUserFeedbackMessageRequest"));

                // After the prompt closes, only the e-mail is retyped; the message typed earlier
                // is kept, and both go in the request.
                run.Run("click onClose", "wait 1", "type emailInputField ann@example.com", "click onSendSuggestions");
                Assert.True(run.WaitFor("ws SendUserFeedbackMessageRequest"));
                screen = run.Run("wait 1", "show");
                Assert.Contains("\"UserID\":1001,\"Contact\":\"ann@example.com\",\"Content\":\"The odds froze during the match\"", run.ServerLog.ToString());
                Assert.Contains("ContactUsPage(Clone)/ContactUsResultContent/resultText \"Thank you! Your message has been sent.\"", screen);
                Assert.DoesNotContain("ContactFillContent", screen);

                // Confirming the result closes contact us and returns to the settings page.
                screen = run.Run("click onConfirmContactUs", "wait 1", "show");
                Assert.DoesNotContain("ContactUsPage", screen);
                Assert.Contains(Settings + "onContactUs [button]", screen);
            }
        }
    }
}
