/*
 * Holds one menu entry's display title, icon source and target page type.
 */
using System;

namespace Voting
{
    public class MenuDataSource
    {
        public string Title { get; set; }
        public string IconSource { get; set; }
        public Type TargetType { get; set; }
    }
}
