#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace selrizo {

  /// <summary>Holder for reflection information generated from enum.proto</summary>
  public static class EnumReflection {

    #region Descriptor
    /// <summary>
    /// Set only by the static constructor and never reassigned afterwards. It is therefore fixed
    /// for the life of the process. Because the CLR finishes the static constructor before any
    /// static member is read, no caller can observe this field as null in normal use. If decoding
    /// or building fails, the type stays unusable and every later access throws
    /// TypeInitializationException.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// Read-only entry point to the built descriptor. Its enum descriptors are the protobuf-side
    /// view of the 28 types registered below. They are listed in the order the payload defines
    /// them. This property is the only way other code in this document reaches the descriptor.
    /// </summary>
    public static pbr::FileDescriptor Descriptor {
      // No lazy work happens here. The value was already produced when the type was initialized,
      // so each call returns the same instance.
      get { return descriptor; }
    }

    /// <summary>
    /// C# guarantees this runs exactly once, with thread-safe initialization, before the first use
    /// of Descriptor. Concurrent first readers therefore all see the same fully built descriptor.
    /// An exception thrown here is cached by the runtime. The class then cannot recover, even if
    /// the condition that caused the failure goes away.
    /// </summary>
    static EnumReflection() {
      // The chunks are concatenated into one string before decoding, so where the text is split
      // has no effect on the bytes produced. Convert.FromBase64String throws FormatException on
      // any character outside the base64 alphabet or on bad padding. The payload must therefore be
      // kept byte-exact when edited.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CgplbnVtLnByb3RvEgVsbHhsbCpqCghQbGF0Zm9ybRIWChJVTkRFRklORURf",
            "UExBVEZPUk0QABILCgdXRUJfTUFDEAESCwoHV0VCX1dJThACEgsKB0FORFJP",
            "SUQQAxIHCgNJT1MQBBIKCgZFRElUT1IQBRIKCgZXRUJfR0wQBiqmAQoQUmVx",
            "dWVzdEVycm9yQ29kZRIbChdVTkRFRklORURfUkVRVUVTVF9FUlJPUhAAEhYK",
            "EVBST0ZJTEVfTk9UX0ZPVU5EEJBOEiMKHlBST0ZJTEVfTE9DS0VEX0ZPUl9N",
            "QUlOVEVOQU5DRRC9UBIaChVQVVJDSEFTRV9JU19OT1RfVkFMSUQQvlASHAoX",
            "VFJBTlNGRVJfTElNSVRfUkVBQ0hFQ0QQv1AqhwIKC0NvbW1vbkVycm9yEhoK",
            "FlVOREVGSU5FRF9DT01NT05fRVJST1IQABIOCglNQVhfTEVWRUwQkU4SFQoQ",
            "Tk9UX0VOT1VHSF9NT05FWRCSThIYChNOT1RfRU5PVUdIX0JPT1NURVJTEJNO",
            "EhYKEUxPV19NQU5BR0VSX0xFVkVMEJROEgsKBkxPV19YUBCVThIOCglMT1df",
            "TEVWRUwQlk4SGQoUTk9UX0VOT1VHSF9WSVBfTEVWRUwQl04SFAoPVE9PX0xP",
            "TkdfU1RSSU5HEJhOEhUKEFRPT19TSE9SVF9TVFJJTkcQmU4SHgoZTk9UX0VO",
            "T1VHSF9CVUlMRElOR19MRVZFTBCaTirKAwoOUmVqZWN0ZWRSZWFzb24SGwoX",
            "VU5ERUZJTkVEX1JFSkVDVF9SRUFTT04QABIdChhOT1RfRU5PVUdIX01BTkFH",
            "RVJfTEVWRUwQ2U8SGwoWTk9UX0VOT1VHSF9HT0xEX01FREFMUxDaTxIQCgtX",
            "Uk9OR19TVEFHRRDbTxIpCiRDVVJSRU5UX0NIQU1QSU9OU0hJUF9JU19OT1Rf",
            "RklOSVNIRUQQ3E8SIAobQ0hBTVBJT05TSElQX0lTX05PVF9TVEFSVEVEEN1P",
            "EhYKEVdST05HX1RPVVJfTlVNQkVSEN5PEhAKC0JBRF9SRVFVRVNUEN9PEhQK",
            "D05FWFRfTUFUQ0hfVElNRRDgTxIdChhBTFJFQURZX0hBU19CT1VHSFRfTUFU",
            "Q0gQ4U8SHgoZQ09VTERfTk9UX0ZJTkRfU1BFQ0lBTElTVBDiTxIcChdOT1Rf",
            "RU5PVUdIVF9TUEVDSUFMSVNUUxDjTxIfChpBUFBTX0ZMWUVSX1BBUlNFX0VY",
            "Q0VQVElPThDkTxIbChZOT1RfRVhJU1RFRF9UT1VSTkFNRU5UEOVPEhEKDFBW",
            "UF9ESVNBQkxFRBDmTxISCg1CT1RfTk9UX0ZPVU5EEOdPKuIECg1UcmFpbmlu",
            "Z0Vycm9yEhwKGFVOREVGSU5FRF9UUkFJTklOR19FUlJPUhAAEhMKDlVOS05P",
            "V05fS0lDS0VSEPVOEhcKEk5PVF9FTk9VR0hfQ09BQ0hFUxD2ThIWChFOT19D",
            "T0FDSEVTX0FUX0FMTBD3ThIfChpLSUNLRVJfQUxSRUFEWV9JTl9UUkFJTklO",
            "RxD4ThIWChFGUkVFX1NLSUxMX1BPSU5UUxD5ThIcChdOT1RfRU5PVUdIX1NL",
            "SUxMX1BPSU5UUxD6ThIkCh9LSUNLRVJfVFJBSU5JTkdfTk9UX0lOX1BST0dS",
            "RVNTEPtOEhwKF0FMUkVBRFlfSEFTX0NPTUJJTkFUSU9OEPxOEhwKF05PVF9B",
            "TExPV0VEX0NPTUJJTkFUSU9OEP1OEhoKFU5PVF9FTk9VVEhfS0lDS0VSX0xW",
            "TBD/ThIdChhOT1RfRU5PVVRIX0tJQ0tFUl9UQUxFTlQQgE8SGgoVUkVBQ0hF",
            "RF9NQVhfUEVSS1NfQ05UEIFPEhcKElJFQUNIRURfTUFYX1RBTEVOVBCCTxIn",
            "CiJMSVNUX09GX0FMTE9XRURfUE9TSVRJT05TX0lTX0VNUFRZEINPEiIKHU5P",
            "VF9ZRVRfRklOSVNIRURfTUFTVEVSX0NMQVNTEIRPEiQKH05PVF9NQVNURVJf",
            "Q0xBU1NfRk9SX0NPTVBMRVRJT04QhU8SGQoUT1ZFUkZMT1dfUEVSS1NfTElN",
            "SVQQhk8SHQoYS0lDS0VSX01BWF9MRVZFTF9SRUFDSEVEEIdPEhcKElJFQUNI",
            "RURfTUFYX1JBUklUWRCITypUCgtQZXJtaXNzaW9ucxISCg5OT19QRVJNSVNT",
            "SU9OUxAAEg4KCENIRUFUSU5HEICAARISCgxBU1NJR05fUk9MRVMQgIACEg0K",
            "CVZJRVdfTE9HUxAQKkMKBFJvbGUSCAoEVVNFUhAAEgsKBUFETUlOEJCAAxIM",
            "CgZURVNURVIQkIABEhYKElVTRVJfQ0FOX1ZJRVdfTE9HUxAQKkoKDEFsbGlh",
            "bmNlUm9sZRINCglBX01FTUVCRVIQABIMCgdBX09XTkVSEP8HEgwKB0FfQURN",
            "SU4Q/gcSDwoLQV9NT0RFUkFUT1IQeCprCglNYXRjaFR5cGUSGAoUVU5ERUZJ",
            "TkVEX01BVENIX1RZUEUQABIOCgpQVlBfTEVBR1VFEAESEAoMQ0hBTVBJT05T",
            "SElQEAISDgoKV09STERfVE9VUhAEEhIKDlBWUF9UT1VSTkFNRU5UEAgqgwMK",
            "CFBlcmtUeXBlEg0KCVBFTkFMVElTVBAAEhEKDUNPUk5FUl9NQVNURVIQARIT",
            "Cg9GUkVFS0lDS19NQVNURVIQAhIRCg1URVJSSUJMRV9TSE9UEAMSDQoJUExB",
            "WU1BS0VSEAQSEgoORFJJQkJMRV9NQVNURVIQBRIWChJJTlRFUkNFUFRPUl9N",
            "QVNURVIQBhITCg9UQUNLTElOR19NQVNURVIQBxIYChRHS19PTkVfT05fT05F",
            "X01BU1RFUhAIEhUKEUdLX1BFTkFMVFlfTUFTVEVSEAkSFAoQR0tfQ09STkVS",
            "X01BU1RFUhAKEhYKEkdLX0ZSRUVLSUNLX01BU1RFUhALEgwKCFNQUklOVEVS",
            "EAwSHAoYR0tfS0lDS19GUk9NX0dPQUxfTUFTVEVSEA0SEgoOR0tfSlVNUF9N",
            "QVNURVIQDhITCg9TVFJVR0dMRV9NQVNURVIQDxIKCgZIRUFERVIQEBIOCgpU",
            "QVJHRVRfTUFOEBESDQoJTk9ORV9QRVJLEBIqsQEKCExhbmd1YWdlEg0KCUxf",
            "VU5LTk9XThAAEgsKB0VOR0xJU0gQChIKCgZGUkVOQ0gQDhIKCgZHRVJNQU4Q",
            "DxILCgdJVEFMSUFOEBUSDgoKUE9SVFVHVUVTRRAcEgsKB1JVU1NJQU4QHhIL",
            "CgdTUEFOSVNIECISCwoHVFVSS0lTSBAlEhUKEUNISU5FU0VTSU1QTElGSUVE",
            "ECgSFgoSQ0hJTkVTRVRSQURJVElPTkFMECkqkQEKDFNlYXNvblN0YXR1cxIZ",
            "ChVVTktOT1dOX1NFQVNPTl9TVEFUVVMQABIcChhQUkVQQVJBVE9SWV9TRUFT",
            "T05fU1RBR0UQARIZChVQTEFZQUJMRV9TRUFTT05fU1RBR0UQAhIXChNDQUxD",
            "VUxBVElOR19SRVNVTFRTEAMSFAoQUkVBRFlfRk9SX1JFV0FSRBAEKjgKCENh",
            "cmRUeXBlEhcKE1VOREVGSU5FRF9DQVJEX1RZUEUQABIKCgZZRUxMT1cQARIH",
            "CgNSRUQQAio6CgpJbmp1cnlUeXBlEggKBE5PTkUQABIMCghQTEFZQUJMRRAC",
            "EgkKBUxJR0hUEAMSCQoFSEVBVlkQBCr4AQoMUmVzb3VyY2VUeXBlEhsKF1VO",
            "REVGSU5FRF9SRVNPVVJDRV9UWVBFEAASCQoFTU9ORVkQARIGCgJYUBACEgwK",
            "CEJPT1NURVJTEAMSDgoKUFJPX1BPSU5UUxAEEg4KClZJUF9QT0lOVFMQBRIO",
            "CgpQVlBfUkFUSU5HEAYSDgoKTUFOQUdFUl9YUBAHEgcKA0VMTxAIEgoKBk1F",
            "REtJVBAJEhEKDVJBUkVfQ09OVFJBQ1QQChITCg9VTklRVUVfQ09OVFJBQ1QQ",
            "CxIWChJMRUdFTkRBUllfQ09OVFJBQ1QQDBIVChFTVVBFUklPUl9DT05UUkFD",
            "VBANKmsKDktpY2tlclBvc2l0aW9uEh0KGVVOREVGSU5FRF9LSUNLRVJfUE9T",
            "SVRJT04QABIOCgpHT0FMS0VFUEVSEAESDAoIREVGRU5ERVIQAhIOCgpNSURG",
            "SUVMREVSEAMSDAoIRk9SV0FSRFMQBCqGAQoPTWFzdGVyQ2xhc3NUeXBlEh8K",
            "G1VOREVGSU5FRF9NQVNURVJfQ0xBU1NfVFlQRRAAEhEKDVBFUktfVFJBSU5J",
            "TkcQARIVChFQT1NJVElPTl9UUkFJTklORxACEhMKD1RBTEVOVF9UUkFJTklO",
            "RxADEhMKD1JBUklUWV9UUkFJTklORxAEKncKEUJ1aWxkaW5nQm9udXNUeXBl",
            "EhQKEENPTUJJTkFUSU9OX1NURVAQABIVChFDSE9JQ0VfUEVSS19DT1VOVBAB",
            "Eg4KCk1BWF9UQUxFTlQQAhIVChFDT1VOVF9PTl9UUkFOU0ZFUhADEg4KCk1B",
            "WF9SQVJJVFkQBCpBCglRdWVzdFR5cGUSGAoUVU5ERUZJTkVEX1FVRVNUX1RZ",
            "UEUQABIJCgVEQUlMWRABEg8KC0FDSElFVkVNRU5UEAIqKAoNUHJvZmlsZVN0",
            "YXR1cxILCgdPRkZMSU5FEAASCgoGT05MSU5FEAEqdQoIUGFja1R5cGUSDgoK",
            "Q09OU1VNQUJMRRAAEhIKDk5PTl9DT05TVU1BQkxFEAESEAoMU1VCU0NSSVBU",
            "SU9OEAISDwoLU1RBUlRFUlBBQ0sQAxIKCgZUQVBKT1kQBBIHCgNNVFMQBRIN",
            "CglXT1JMRF9DVVAQBiopCgtSZXBseVRvSm9pbhIMCghSRUpFQ1RFRBAAEgwK",
            "CEFQUFJPVkVEEAEqyQQKCFBvc2l0aW9uEhYKElVOREVGSU5FRF9QT1NJVElP",
            "ThAAEgYKAkdLEAESBgoCTEQQAhIGCgJDRBAEEgYKAlJEEAgSBwoDTFdEEBAS",
            "BgoCRE0QIBIHCgNSV0QQQBIHCgJMTRCAARIHCgJDTRCAAhIHCgJSTRCABBIH",
            "CgJMVxCACBIHCgJBTRCAEBIHCgJSVxCAIBIHCgJMRhCAQBIICgJDRhCAgAES",
            "CAoCUkYQgIACEg0KBkNEXzFfMhCEgIQBEg0KBkRNXzFfMhCggIQBEg0KBkNN",
            "XzFfMhCAgoQBEg0KBkFNXzFfMhCAkIQBEg0KBkNGXzFfMhCAgIUBEg0KBkNE",
            "XzJfMhCEgIgBEg0KBkRNXzJfMhCggIgBEg0KBkNNXzJfMhCAgogBEg0KBkFN",
            "XzJfMhCAkIgBEg0KBkNGXzJfMhCAgIkBEg0KBkNEXzFfMxCEgMQBEg0KBkRN",
            "XzFfMxCggMQBEg0KBkNNXzFfMxCAgsQBEg0KBkFNXzFfMxCAkMQBEg0KBkNG",
            "XzFfMxCAgMUBEg0KBkNEXzJfMxCEgMgBEg0KBkRNXzJfMxCggMgBEg0KBkNN",
            "XzJfMxCAgsgBEg0KBkFNXzJfMxCAkMgBEg0KBkNGXzJfMxCAgMkBEg0KBkNE",
            "XzNfMxCEgMwBEg0KBkRNXzNfMxCggMwBEg0KBkNNXzNfMxCAgswBEg0KBkFN",
            "XzNfMxCAkMwBEg0KBkNGXzNfMxCAgM0BEg4KCFBPU19NQVNLEP//AxIRCgtO",
            "VU1CRVJfTUFTSxCAgDwqTQoISGVhZFBhcnQSDgoKRkFDRV9TSEFQRRAAEggK",
            "BE5PU0UQARIICgRFWUVTEAISCAoETElQUxADEggKBEhBSVIQBBIJCgVCRUFS",
            "RBAFKmoKDVBsYXllclNlZ21lbnQSHAoYVU5ERUZJTkVEX1BMQVlFUl9TRUdN",
            "RU5UEAASEAoMUkVDRU5UX1BBWUVSEAESDQoJT0xEX1BBWUVSEAISDAoITk9O",
            "UEFZRVIQAxIMCghORVdfVVNFUhAEKssBCgZVaVR5cGUSDAoIVFJBTlNGRVIQ",
            "ABIKCgZJTkpVUlkQARIGCgJNQxACEgkKBU9GRkVSEAMSDgoKU1BFQ0lBTElT",
            "VBAEEg8KC01BSU5fU0NSRUVOEAUSDAoIQlVJTERJTkcQBhIICgRURUFNEAcS",
            "EgoOVU5JT05fQ1JFQVRJT04QCBIMCghVTklPTl9BRBAJEgkKBVFVRVNUEAoS",
            "CAoEU0hPUBALEg8KC0NIQU5HRV9OQU1FEAwSCAoETkVXUxANEgkKBUNIQU1Q",
            "EA4qtAIKDEtpY2tlclNvdXJjZRIQCgxERUZBVUxUX1RFQU0QABISCg5UUkFO",
            "U0ZFUl9NT05FWRABEhQKEFRSQU5TRkVSX0JPT1NURVIQAhIQCgxTVEFSVEVS",
            "X1BBQ0sQAxIRCg1DT05UUkFDVF9SQVJFEGUSEwoPQ09OVFJBQ1RfVU5JUVVF",
            "EGYSFgoSQ09OVFJBQ1RfTEVHRU5EQVJZEGcSFQoRQ09OVFJBQ1RfU1VQRVJJ",
            "T1IQaBIQCgtQQUNLX0NPTU1PThDIARIOCglQQUNLX1JBUkUQyQESEAoLUEFD",
            "S19VTklRVUUQygESEwoOUEFDS19MRUdFTkRBUlkQywESDQoIUEFDS19SRUQQ",
            "zAESEwoOUEFDS19UVVJRVU9JU0UQzQESEgoNUEFDS19TVVBFUklPUhDOASrO",
            "AQoIUmFjZVR5cGUSEAoMVU5LTk9XTl9SQUNFEAASEgoOQ0FVQ0FTT0lEX05P",
            "UkQQARILCgdORUdST0lEEAISDQoJTU9OR09MT0lEEAMSDQoJQ0FVQ0FTT0lE",
            "EAQSFQoRQ0FVQ0FTT0lEX0NFTlRSQUwQBRISCg5DQVVDQVNPSURfRUFTVBAG",
            "EhEKDUNBVUNBU09JRF9BTEwQBxITCg9NT05HT0xPSURfTk9SVEgQCBIJCgVJ",
            "TkRJQxAJEhMKD01PTkdPTE9JRF9TT1VUSBAKQjEKHnJ1Lm5la2tpLmxseGxs",
            "LnNoYXJlZC5wcm90b2J1ZkIHRW51bURUT6oCBWxseGxsYgZwcm90bzM="));
      // The empty FileDescriptor array means the payload may not import any other proto file; a
      // dependency it names but that is not passed here makes building fail. FromGeneratedCode
      // pairs the typeof entries with the payload's enum definitions by position. Reordering,
      // adding or removing an entry without the matching change to the payload binds enums to the
      // wrong descriptors or throws. The null passed as the message-type list means the file has
      // no message types.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::selrizo.Platform), typeof(global::selrizo.RequestErrorCode), typeof(global::selrizo.CommonError), typeof(global::selrizo.RejectedReason), typeof(global::selrizo.TrainingError), typeof(global::selrizo.Permissions), typeof(global::selrizo.Role), typeof(global::selrizo.AllianceRole), typeof(global::selrizo.MatchType), typeof(global::selrizo.PerkType), typeof(global::selrizo.Language), typeof(global::selrizo.SeasonStatus), typeof(global::selrizo.CardType), typeof(global::selrizo.InjuryType), typeof(global::selrizo.ResourceType), typeof(global::selrizo.KickerPosition), typeof(global::selrizo.MasterClassType), typeof(global::selrizo.BuildingBonusType), typeof(global::selrizo.QuestType), typeof(global::selrizo.ProfileStatus), typeof(global::selrizo.PackType), typeof(global::selrizo.ReplyToJoin), typeof(global::selrizo.Position), typeof(global::selrizo.HeadPart), typeof(global::selrizo.PlayerSegment), typeof(global::selrizo.UiType), typeof(global::selrizo.KickerSource), typeof(global::selrizo.RaceType), }, null));
    }
    #endregion
  }
}

#endregion Designer generated code
