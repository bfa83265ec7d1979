/*
 * Serializable pair of an integer, stored in Name, and a path string.
 */
using System;

namespace UIManager
{
    [Serializable]
    public class PathKeeper
    {
        public int Name;
        public string Path;

        public PathKeeper(int name, string path)
        {
            Name = name;
            Path = path;
        }
    }
}
