namespace SuperGoal
{
    /// <summary>
    /// The JSON carried in Case.CaseDescription of a CASE_BallPosition case, for example
    /// {"ZoneType":3}: the zone of the pitch the ball is in (FootballSystemPage).
    /// </summary>
    public class BallPositionType
    {
        /// <summary>
        /// The zones, with the same numbers as the protocol's FootballBallPositionZoneType: the
        /// free-kick zones FK1 to FK5 (FK3 split left and right) and the two corners.
        /// </summary>
        public enum BallPositionZoneType
        {
            BallPosition_Zone_FK1 = 0,
            BallPosition_Zone_FK2 = 1,
            BallPosition_Zone_FK3L = 2,
            BallPosition_Zone_FK3R = 3,
            BallPosition_Zone_FK4 = 4,
            BallPosition_Zone_FK5 = 5,
            BallPosition_Zone_CR_L = 6,
            BallPosition_Zone_CR_R = 7
        }

        public BallPositionZoneType ZoneType { get; set; }
    }
}
