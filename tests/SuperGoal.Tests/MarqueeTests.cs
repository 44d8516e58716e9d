using System.IO;
using Xunit;

namespace SuperGoal.Tests
{
    /// <summary>
    /// J35 marquee from the program's start (saved session, as J3) against data/inbox-marquee.json: the permanent marquees
    /// asked for at data loading scroll in the header; the server's update notices ask for the list again (permanent)
    /// or for the one instant message, which scrolls next.
    /// </summary>
    public class MarqueeTests
    {
        const string Marquee = "HeaderPage(Clone)/BroadcastContent/BroadcastPage(Clone)/BroadcastRoot/BroadcastMessage";

        [Fact]
        public void HeaderScrollsTheMarqueesAndAnInstantMarqueeAfterTheServerAnnouncesIt()
        {
            string folder = GameRun.SeededDataFolder();
            using (GameRun run = new GameRun("inbox-marquee.json", folder))
            {
                Assert.True(run.WaitFor("ws GetMarqueesRequest"));
                string screen = run.Run("wait 2", "show");
                Assert.Contains(Marquee + " \"Welcome to the weekend cup!\"", screen);

                run.Server.Push("MarqueeUpdatedNotification", "{ \"Duration\": \"Permanent\", \"MessageID\": 0 }");
                run.Run("wait 1");
                Assert.Equal(2, run.ServerLog.ToString().Split("<- ws GetMarqueesRequest").Length - 1);

                run.Server.Push("MarqueeUpdatedNotification", "{ \"Duration\": \"Instant\", \"MessageID\": 7 }");
                Assert.True(run.WaitFor("ws GetInstantMarqueeRequst"));
                Assert.Contains("<- ws GetInstantMarqueeRequst {\"Duration\":1,\"Language\":2,\"MessageID\":7}", run.ServerLog.ToString());
                // The instant message follows when the text now scrolling has gone by (20 s a pass). Home and the
                // match lists show the tournament scope (MatchPageManager.SetMatchType(None)).
                for (int i = 0; i < 25 && !screen.Contains("weekend cup starts"); i++)
                {
                    screen = run.Run("wait 1", "show");
                }
                Assert.Contains(Marquee + " \"The weekend cup starts in 10 minutes!\"", screen);
            }
        }
    }
}
