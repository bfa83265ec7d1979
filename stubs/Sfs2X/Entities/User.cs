// SmartFox 2X client stand-in: a user of a zone, as the server names it on login.
namespace Sfs2X.Entities
{
    public class User
    {
        public User(int id, string name)
        {
            Id = id;
            Name = name;
        }

        public int Id { get; private set; }
        public string Name { get; private set; }

        public override string ToString()
        {
            return "[User: " + Name + ", Id: " + Id + "]";
        }
    }
}
