/*
 * Checks the generated protobuf message classes in the assembly that holds Kicker. Every
 * descriptor holder must load, and every message class's static descriptor must point back at that
 * class. Every message filled with non-default values must survive serialising and parsing byte
 * for byte. A Profile reply decoded the way the client decodes one must equal the original. Filled
 * and Value build the test messages by walking each descriptor's fields recursively, and
 * Descriptor reads the static Descriptor property of a class.
 */
using System;
using System.Collections;
using System.Linq;
using Google.Protobuf;
using Google.Protobuf.Reflection;
using selrizo;
using Xunit;

public class MessageTests
{
    /// <summary>
    /// Every concrete IMessage type found in that assembly, collected once and shared by the tests
    /// below.
    /// </summary>
    static readonly Type[] Messages = typeof(Kicker).Assembly.GetTypes()
        .Where(t => typeof(IMessage).IsAssignableFrom(t) && !t.IsAbstract).ToArray();

    [Fact]
    public void EveryHolderLoadsAndEveryMessageFindsItsOwnDescriptor()
    {
        var holders = new[]
        {
            SelrizoReflection.Descriptor, EnumReflection.Descriptor, PackReflection.Descriptor,
            BuildReflection.Descriptor, ChampReflection.Descriptor, TournamentReflection.Descriptor,
            TeamReflection.Descriptor, AllianceReflection.Descriptor, PvpReflection.Descriptor,
            ChatReflection.Descriptor, ResourceReflection.Descriptor, common.CommonReflection.Descriptor,
        };
        // Each holder's Descriptor is built on first read, so a holder that fails to load fails
        // here, before the per-message check.
        Assert.All(holders, Assert.NotNull);
        // A wrong MessageTypes[i] hands a class the descriptor of another message.
        Assert.All(Messages, t => Assert.Equal(t, Descriptor(t).ClrType));
    }

    [Fact]
    public void EveryMessageRoundTripsThroughBytesWithAllFieldsSet()
    {
        Assert.All(Messages, t =>
        {
            // Depth 2 fills the top message and its nested messages at depths 1 and 0; messages
            // one level further down are left empty.
            var message = Filled(t, 2);
            var bytes = message.ToByteArray();
            var parsed = Descriptor(t).Parser.ParseFrom(bytes);
            Assert.Equal(message, parsed);
            // Comparing the re-serialised bytes as well as the messages checks that the parsed
            // message writes out exactly what was read.
            Assert.Equal(bytes, parsed.ToByteArray());
        });
    }

    [Fact]
    public void ReplyIsParsedTheWayTheClientParsesOne()
    {
        var profile = new Profile
        {
            Account = new Account { Login = "device-1", AuthType = common.AuthType.Device },
            DetailedProfile = new DetailedProfile { ProfileId = 42, DisplayName = "FC Test" },
            LoginNotifications = new LoginNotifications { ServerTimestamp = 1000 },
        };
        profile.DetailedProfile.Kickers.Add(new Kicker { Id = 7, Skill = new Skill { Passing = 60 } });
        var bytes = profile.ToByteArray();

        // As SFS11X11Connection.SetComandFromServer: the ServerCMDs class name, looked up in the
        // message assembly and then in the well-known types, built by its parameterless constructor.
        var name = "selrizo.Profile";
        var type = typeof(SocialAccounts).Assembly.GetType(name) ?? typeof(Google.Protobuf.WellKnownTypes.Int32Value).Assembly.GetType(name);
        // The type must have a public parameterless constructor; MergeFrom then reads the bytes
        // into the empty instance.
        var reply = type.GetConstructor(new Type[] { }).Invoke(null) as IMessage;
        reply.MergeFrom(bytes);

        Assert.Equal(profile, reply);
        Assert.Equal(60, ((Profile)reply).DetailedProfile.Kickers[0].Skill.Passing);
    }

    static MessageDescriptor Descriptor(Type t) =>
        (MessageDescriptor)t.GetProperty("Descriptor").GetValue(null);

    // Every field gets a value other than its default, nested messages down to the given depth.
    static IMessage Filled(Type t, int depth)
    {
        var message = (IMessage)Activator.CreateInstance(t);
        // Below depth 0 the message stays empty, which ends the recursion through nested or
        // self-referencing message types.
        if (depth < 0) return message;
        foreach (var field in message.Descriptor.Fields.InDeclarationOrder())
        {
            var property = t.GetProperty(field.PropertyName);
            if (field.IsMap)
            {
                // A map entry's key is field 1 and its value is field 2, so field-number order
                // gives key then value; passing null as the CLR type makes Value fall back to the
                // descriptor's own type.
                var entry = field.MessageType.Fields.InFieldNumberOrder();
                ((IDictionary)field.Accessor.GetValue(message)).Add(Value(entry[0], null, depth), Value(entry[1], null, depth));
            }
            else if (field.IsRepeated)
                ((IList)field.Accessor.GetValue(message)).Add(Value(field, property.PropertyType.GetGenericArguments()[0], depth));
            else
                field.Accessor.SetValue(message, Value(field, property.PropertyType, depth));
        }
        return message;
    }

    static object Value(FieldDescriptor field, Type clrType, int depth)
    {
        switch (field.FieldType)
        {
            case FieldType.Message:
                var type = clrType ?? field.MessageType.ClrType;
                // Wrapper messages such as Int32Value appear in C# as Nullable<T>, so these get 7
                // converted to T, or true for bool; string wrappers get "w" on the next line.
                if (Nullable.GetUnderlyingType(type) is Type wrapped)
                    return Convert.ChangeType(wrapped == typeof(bool) ? (object)true : 7, wrapped);
                if (type == typeof(string)) return "w";
                return Filled(type, depth - 1);
            case FieldType.Enum:
                // The first enum value whose number is not zero, so the field never holds its
                // default.
                var number = field.EnumType.Values.First(v => v.Number != 0).Number;
                return clrType != null ? System.Enum.ToObject(clrType, number) : number;
            case FieldType.String: return "s";
            case FieldType.Bool: return true;
            case FieldType.Float: return 1.5f;
            case FieldType.Double: return 2.5;
            case FieldType.Bytes: return ByteString.CopyFromUtf8("b");
            // All integer kinds get 7, converted to the CLR type the accessor expects, for example
            // 7L for Int64 and 7u for UInt32.
            default: return Convert.ChangeType(7, field.FieldType switch
            {
                FieldType.Int64 or FieldType.SInt64 or FieldType.SFixed64 => typeof(long),
                FieldType.UInt64 or FieldType.Fixed64 => typeof(ulong),
                FieldType.UInt32 or FieldType.Fixed32 => typeof(uint),
                _ => typeof(int),
            });
        }
    }
}
