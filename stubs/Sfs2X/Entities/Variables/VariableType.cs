// SmartFox 2X client stand-in: the kinds of user and room variables (the stand-in keeps none).
namespace Sfs2X.Entities.Variables
{
    public enum VariableType
    {
        NULL,
        BOOL,
        INT,
        DOUBLE,
        STRING,
        OBJECT,
        ARRAY
    }
}
