// SmartFox 2X client stand-in: a room of a zone. The game server stand-in opens none.
namespace Sfs2X.Entities
{
    public class Room
    {
        public Room(int id, string name)
        {
            Id = id;
            Name = name;
        }

        public int Id { get; private set; }
        public string Name { get; private set; }

        public override string ToString()
        {
            return "[Room: " + Name + ", Id: " + Id + "]";
        }
    }
}
