using System.Collections.Generic;

namespace RalroRa
{
    /// <summary>
    /// 车队所属区域（多边形顶点）
    /// </summary>
    public class TeamRegion
    {
        public Team OwnerTeam;
        public List<DPoint> Points;

        public TeamRegion(Team team, List<DPoint> points)
        {
            OwnerTeam = team;
            Points = points;
        }
    }
}
