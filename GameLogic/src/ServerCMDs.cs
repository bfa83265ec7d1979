/*
 * Holds a serializable list of server commands, each pairing a command string and a class name
 * with the ServerEvent responses for success and for error.
 */
using System.Collections.Generic;
using UnityEngine;

public class ServerCMDs : ScriptableObject
{
    [SerializeField]
    List<ServerCMD> commands = new List<ServerCMD>();
    public List<ServerCMD> Commands { get { return commands; } set { commands = value; } }
}

[System.Serializable]
public class ServerCMD
{
    public string CMD;
    public string Class;
    public ServerEvent OkResponse;
    public ServerEvent ErrorResponse;

    public ServerCMD()
    {
        CMD = Class = string.Empty;
    }
}
