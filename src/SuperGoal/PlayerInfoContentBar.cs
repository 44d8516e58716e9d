using DRAROVO.GoalOn.Frontend.Protocol;
using UnityEngine;
using UnityEngine.UI;

namespace SuperGoal
{
    /// <summary>
    /// One row of the line-ups list (PlayerLineupsSVController): a home player on the left and
    /// an away player on the right, each with shirt number and name.
    /// </summary>
    public class PlayerInfoContentBar : SVItemBarBase
    {
        [SerializeField] private GameObject homePlayer;
        [SerializeField] private Text homeJerseyNumber;
        [SerializeField] private Text homePlayerName;
        [SerializeField] private GameObject awayPlayer;
        [SerializeField] private Text awayJerseyNumber;
        [SerializeField] private Text awayPlayerName;

        /// <summary>
        /// Either player may be null: the controller pads the shorter squad with nulls, and that
        /// side of the row is hidden.
        /// </summary>
        public void ShowPlayerInfoItem(TeamPlayer home, TeamPlayer away)
        {
            ShowPlayer(home, homePlayer, homeJerseyNumber, homePlayerName);
            ShowPlayer(away, awayPlayer, awayJerseyNumber, awayPlayerName);
        }

        private void ShowPlayer(TeamPlayer player, GameObject side, Text jerseyNumber, Text playerName)
        {
            // Pooled rows are reused, so a hidden side is shown again when it gets a player.
            side.SetActive(player != null);
            if (player == null)
            {
                return;
            }
            jerseyNumber.text = player.JerseyNumber.ToString();
            playerName.text = player.PlayerName;
        }
    }
}
