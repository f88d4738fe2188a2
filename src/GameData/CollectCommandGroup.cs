/*
 * Holds an ordered list of click commands along with a collection point and a box key. The
 * constructor creates the list, so Add can be used at once.
 */
using System.Collections.Generic;

namespace GameAssist.GameData
{
    using System.Drawing;

    public class CollectCommandGroup
    {
        public List<CommandParameter> Commands { get; set; }

        public CollectCommandGroup()
        {
            this.Commands = new List<CommandParameter>();
        }

        public Point CollectPoint { get; set; }
        public string BoxKey { get; set; }
    }

}
