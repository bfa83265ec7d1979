#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace selrizo {

  #region Messages
  /// <summary>
  /// Message with twelve fields, numbered 1 to 12, all of type Int64ValueAndDelta; a null field is
  /// absent and is left out of equality, hashing and the wire format.
  /// </summary>
  public sealed class Reward : pb::IMessage<Reward> {
    /// <summary>
    /// One shared parser whose factory supplies a fresh Reward for each parse, which is then filled
    /// by MergeFrom(CodedInputStream), so parsing never reuses an instance.
    /// </summary>
    private static readonly pb::MessageParser<Reward> _parser = new pb::MessageParser<Reward>(() => new Reward());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Reward> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Entry 13 of the message types registered by SelrizoReflection; this index must stay
      // aligned with that descriptor list, or reflection and JSON output would describe a
      // different message.
      get { return global::selrizo.SelrizoReflection.Descriptor.MessageTypes[13]; }
    }

    /// <summary>
    /// Explicit interface member, so code that holds only an IMessage reaches the same static
    /// descriptor.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Reward() {
    }

    /// <summary>
    /// Copy constructor behind Clone: each non-null sub-message is copied through its own Clone
    /// instead of sharing the reference, and null fields stay null.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Reward(Reward other) : this() {
      Money = other.money_ != null ? other.Money.Clone() : null;
      Xp = other.xp_ != null ? other.Xp.Clone() : null;
      Boosters = other.boosters_ != null ? other.Boosters.Clone() : null;
      Points = other.points_ != null ? other.Points.Clone() : null;
      ManagerXp = other.managerXp_ != null ? other.ManagerXp.Clone() : null;
      RankXp = other.rankXp_ != null ? other.RankXp.Clone() : null;
      VipPoints = other.vipPoints_ != null ? other.VipPoints.Clone() : null;
      ProPoints = other.proPoints_ != null ? other.ProPoints.Clone() : null;
      RareContracts = other.rareContracts_ != null ? other.RareContracts.Clone() : null;
      UniqueContracts = other.uniqueContracts_ != null ? other.UniqueContracts.Clone() : null;
      LegendaryContracts = other.legendaryContracts_ != null ? other.LegendaryContracts.Clone() : null;
      SuperiorContracts = other.superiorContracts_ != null ? other.SuperiorContracts.Clone() : null;
    }

    /// <summary>
    /// Returns a new Reward built by the copy constructor above.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Reward Clone() {
      return new Reward(this);
    }

    /// <summary>Field number for the "money" field.</summary>
    public const int MoneyFieldNumber = 1;
    /// <summary>
    /// Null until it is set, merged or parsed; null is how absence is represented for this and
    /// every other Reward field.
    /// </summary>
    private global::selrizo.Int64ValueAndDelta money_;
    /// <summary>
    /// 金钱
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::selrizo.Int64ValueAndDelta Money {
      get { return money_; }
      set {
        // The setter accepts null, which clears the field; unlike the plain string setters of
        // AccountRequest, there is no null check.
        money_ = value;
      }
    }

    /// <summary>Field number for the "xp" field.</summary>
    public const int XpFieldNumber = 2;
    private global::selrizo.Int64ValueAndDelta xp_;
    /// <summary>
    /// 经验
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::selrizo.Int64ValueAndDelta Xp {
      get { return xp_; }
      set {
        xp_ = value;
      }
    }

    /// <summary>Field number for the "boosters" field.</summary>
    public const int BoostersFieldNumber = 3;
    private global::selrizo.Int64ValueAndDelta boosters_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::selrizo.Int64ValueAndDelta Boosters {
      get { return boosters_; }
      set {
        boosters_ = value;
      }
    }

    /// <summary>Field number for the "points" field.</summary>
    public const int PointsFieldNumber = 4;
    private global::selrizo.Int64ValueAndDelta points_;
    /// <summary>
    /// 点数
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::selrizo.Int64ValueAndDelta Points {
      get { return points_; }
      set {
        points_ = value;
      }
    }

    /// <summary>Field number for the "managerXp" field.</summary>
    public const int ManagerXpFieldNumber = 5;
    private global::selrizo.Int64ValueAndDelta managerXp_;
    /// <summary>
    /// 经理经验
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::selrizo.Int64ValueAndDelta ManagerXp {
      get { return managerXp_; }
      set {
        managerXp_ = value;
      }
    }

    /// <summary>Field number for the "rankXp" field.</summary>
    public const int RankXpFieldNumber = 6;
    private global::selrizo.Int64ValueAndDelta rankXp_;
    /// <summary>
    /// 排位经验
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::selrizo.Int64ValueAndDelta RankXp {
      get { return rankXp_; }
      set {
        rankXp_ = value;
      }
    }

    /// <summary>Field number for the "vipPoints" field.</summary>
    public const int VipPointsFieldNumber = 7;
    private global::selrizo.Int64ValueAndDelta vipPoints_;
    /// <summary>
    /// vip点数
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::selrizo.Int64ValueAndDelta VipPoints {
      get { return vipPoints_; }
      set {
        vipPoints_ = value;
      }
    }

    /// <summary>Field number for the "proPoints" field.</summary>
    public const int ProPointsFieldNumber = 8;
    private global::selrizo.Int64ValueAndDelta proPoints_;
    /// <summary>
    /// 专业点数
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::selrizo.Int64ValueAndDelta ProPoints {
      get { return proPoints_; }
      set {
        proPoints_ = value;
      }
    }

    /// <summary>Field number for the "rareContracts" field.</summary>
    public const int RareContractsFieldNumber = 9;
    private global::selrizo.Int64ValueAndDelta rareContracts_;
    /// <summary>
    /// 合同
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::selrizo.Int64ValueAndDelta RareContracts {
      get { return rareContracts_; }
      set {
        rareContracts_ = value;
      }
    }

    /// <summary>Field number for the "uniqueContracts" field.</summary>
    public const int UniqueContractsFieldNumber = 10;
    private global::selrizo.Int64ValueAndDelta uniqueContracts_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::selrizo.Int64ValueAndDelta UniqueContracts {
      get { return uniqueContracts_; }
      set {
        uniqueContracts_ = value;
      }
    }

    /// <summary>Field number for the "legendaryContracts" field.</summary>
    public const int LegendaryContractsFieldNumber = 11;
    private global::selrizo.Int64ValueAndDelta legendaryContracts_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::selrizo.Int64ValueAndDelta LegendaryContracts {
      get { return legendaryContracts_; }
      set {
        legendaryContracts_ = value;
      }
    }

    /// <summary>Field number for the "superiorContracts" field.</summary>
    public const int SuperiorContractsFieldNumber = 12;
    private global::selrizo.Int64ValueAndDelta superiorContracts_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::selrizo.Int64ValueAndDelta SuperiorContracts {
      get { return superiorContracts_; }
      set {
        superiorContracts_ = value;
      }
    }

    /// <summary>
    /// Routes to the typed overload; an argument that is not a Reward becomes null through 'as' and
    /// so compares unequal.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Reward);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Reward other) {
      // Null is never equal; the reference check is a shortcut that skips all twelve field
      // comparisons.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals treats two nulls as equal and null against non-null as unequal, and
      // otherwise defers to Int64ValueAndDelta's Equals, so an absent field and a present but
      // empty sub-message are different.
      if (!object.Equals(Money, other.Money)) return false;
      if (!object.Equals(Xp, other.Xp)) return false;
      if (!object.Equals(Boosters, other.Boosters)) return false;
      if (!object.Equals(Points, other.Points)) return false;
      if (!object.Equals(ManagerXp, other.ManagerXp)) return false;
      if (!object.Equals(RankXp, other.RankXp)) return false;
      if (!object.Equals(VipPoints, other.VipPoints)) return false;
      if (!object.Equals(ProPoints, other.ProPoints)) return false;
      if (!object.Equals(RareContracts, other.RareContracts)) return false;
      if (!object.Equals(UniqueContracts, other.UniqueContracts)) return false;
      if (!object.Equals(LegendaryContracts, other.LegendaryContracts)) return false;
      if (!object.Equals(SuperiorContracts, other.SuperiorContracts)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the hash of each present field, so absent fields add nothing;
      // equal messages hash alike as long as Int64ValueAndDelta keeps its hash consistent with its
      // Equals.
      int hash = 1;
      if (money_ != null) hash ^= Money.GetHashCode();
      if (xp_ != null) hash ^= Xp.GetHashCode();
      if (boosters_ != null) hash ^= Boosters.GetHashCode();
      if (points_ != null) hash ^= Points.GetHashCode();
      if (managerXp_ != null) hash ^= ManagerXp.GetHashCode();
      if (rankXp_ != null) hash ^= RankXp.GetHashCode();
      if (vipPoints_ != null) hash ^= VipPoints.GetHashCode();
      if (proPoints_ != null) hash ^= ProPoints.GetHashCode();
      if (rareContracts_ != null) hash ^= RareContracts.GetHashCode();
      if (uniqueContracts_ != null) hash ^= UniqueContracts.GetHashCode();
      if (legendaryContracts_ != null) hash ^= LegendaryContracts.GetHashCode();
      if (superiorContracts_ != null) hash ^= SuperiorContracts.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Renders the message as JSON text for logs and debugging through
      // JsonFormatter.ToDiagnosticString.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Writes each present field as a one-byte tag followed by a length-prefixed sub-message, in
    /// ascending field order; absent fields write nothing, so a Reward whose fields are all null
    /// serializes to zero bytes.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (money_ != null) {
        // Tag 10 is (field 1 << 3) | wire type 2, length-delimited; each following tag adds 8, up
        // to 98 for field 12, which is (12 << 3) | 2.
        output.WriteRawTag(10);
        output.WriteMessage(Money);
      }
      if (xp_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(Xp);
      }
      if (boosters_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(Boosters);
      }
      if (points_ != null) {
        output.WriteRawTag(34);
        output.WriteMessage(Points);
      }
      if (managerXp_ != null) {
        output.WriteRawTag(42);
        output.WriteMessage(ManagerXp);
      }
      if (rankXp_ != null) {
        output.WriteRawTag(50);
        output.WriteMessage(RankXp);
      }
      if (vipPoints_ != null) {
        output.WriteRawTag(58);
        output.WriteMessage(VipPoints);
      }
      if (proPoints_ != null) {
        output.WriteRawTag(66);
        output.WriteMessage(ProPoints);
      }
      if (rareContracts_ != null) {
        output.WriteRawTag(74);
        output.WriteMessage(RareContracts);
      }
      if (uniqueContracts_ != null) {
        output.WriteRawTag(82);
        output.WriteMessage(UniqueContracts);
      }
      if (legendaryContracts_ != null) {
        output.WriteRawTag(90);
        output.WriteMessage(LegendaryContracts);
      }
      if (superiorContracts_ != null) {
        output.WriteRawTag(98);
        output.WriteMessage(SuperiorContracts);
      }
    }

    /// <summary>
    /// Must return exactly the number of bytes WriteTo emits. The leading 1 is the tag byte, which
    /// fits in a single byte because every tag here is below 128, and ComputeMessageSize adds the
    /// sub-message's length prefix to its body size.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (money_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Money);
      }
      if (xp_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Xp);
      }
      if (boosters_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Boosters);
      }
      if (points_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Points);
      }
      if (managerXp_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ManagerXp);
      }
      if (rankXp_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(RankXp);
      }
      if (vipPoints_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(VipPoints);
      }
      if (proPoints_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ProPoints);
      }
      if (rareContracts_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(RareContracts);
      }
      if (uniqueContracts_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(UniqueContracts);
      }
      if (legendaryContracts_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(LegendaryContracts);
      }
      if (superiorContracts_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(SuperiorContracts);
      }
      return size;
    }

    /// <summary>
    /// A null argument does nothing. Each field present in other is merged into this instance's
    /// sub-message instead of replacing the reference, so values combine by Int64ValueAndDelta's
    /// MergeFrom rules; fields absent in other are left as they were.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Reward other) {
      if (other == null) {
        return;
      }
      if (other.money_ != null) {
        if (money_ == null) {
          // Starting from an empty target rather than assigning other.Money keeps the two Rewards
          // from sharing one sub-message instance.
          money_ = new global::selrizo.Int64ValueAndDelta();
        }
        Money.MergeFrom(other.Money);
      }
      if (other.xp_ != null) {
        if (xp_ == null) {
          xp_ = new global::selrizo.Int64ValueAndDelta();
        }
        Xp.MergeFrom(other.Xp);
      }
      if (other.boosters_ != null) {
        if (boosters_ == null) {
          boosters_ = new global::selrizo.Int64ValueAndDelta();
        }
        Boosters.MergeFrom(other.Boosters);
      }
      if (other.points_ != null) {
        if (points_ == null) {
          points_ = new global::selrizo.Int64ValueAndDelta();
        }
        Points.MergeFrom(other.Points);
      }
      if (other.managerXp_ != null) {
        if (managerXp_ == null) {
          managerXp_ = new global::selrizo.Int64ValueAndDelta();
        }
        ManagerXp.MergeFrom(other.ManagerXp);
      }
      if (other.rankXp_ != null) {
        if (rankXp_ == null) {
          rankXp_ = new global::selrizo.Int64ValueAndDelta();
        }
        RankXp.MergeFrom(other.RankXp);
      }
      if (other.vipPoints_ != null) {
        if (vipPoints_ == null) {
          vipPoints_ = new global::selrizo.Int64ValueAndDelta();
        }
        VipPoints.MergeFrom(other.VipPoints);
      }
      if (other.proPoints_ != null) {
        if (proPoints_ == null) {
          proPoints_ = new global::selrizo.Int64ValueAndDelta();
        }
        ProPoints.MergeFrom(other.ProPoints);
      }
      if (other.rareContracts_ != null) {
        if (rareContracts_ == null) {
          rareContracts_ = new global::selrizo.Int64ValueAndDelta();
        }
        RareContracts.MergeFrom(other.RareContracts);
      }
      if (other.uniqueContracts_ != null) {
        if (uniqueContracts_ == null) {
          uniqueContracts_ = new global::selrizo.Int64ValueAndDelta();
        }
        UniqueContracts.MergeFrom(other.UniqueContracts);
      }
      if (other.legendaryContracts_ != null) {
        if (legendaryContracts_ == null) {
          legendaryContracts_ = new global::selrizo.Int64ValueAndDelta();
        }
        LegendaryContracts.MergeFrom(other.LegendaryContracts);
      }
      if (other.superiorContracts_ != null) {
        if (superiorContracts_ == null) {
          superiorContracts_ = new global::selrizo.Int64ValueAndDelta();
        }
        SuperiorContracts.MergeFrom(other.SuperiorContracts);
      }
    }

    /// <summary>
    /// Reads tags until ReadTag returns 0 at the end of the input. Known tags are read into their
    /// fields, while any other tag, including a field number this class does not define, is skipped
    /// and stored nowhere, so serializing again drops it.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // SkipLastField uses the wire type of the tag just read to step over that field's
            // payload, which leaves the stream at the next tag.
            input.SkipLastField();
            break;
          // If tag 10 appears more than once, each occurrence is read into the same money_
          // instance, so the occurrences merge instead of only the last one being kept; the other
          // sub-message cases behave the same way.
          case 10: {
            if (money_ == null) {
              money_ = new global::selrizo.Int64ValueAndDelta();
            }
            input.ReadMessage(money_);
            break;
          }
          case 18: {
            if (xp_ == null) {
              xp_ = new global::selrizo.Int64ValueAndDelta();
            }
            input.ReadMessage(xp_);
            break;
          }
          case 26: {
            if (boosters_ == null) {
              boosters_ = new global::selrizo.Int64ValueAndDelta();
            }
            input.ReadMessage(boosters_);
            break;
          }
          case 34: {
            if (points_ == null) {
              points_ = new global::selrizo.Int64ValueAndDelta();
            }
            input.ReadMessage(points_);
            break;
          }
          case 42: {
            if (managerXp_ == null) {
              managerXp_ = new global::selrizo.Int64ValueAndDelta();
            }
            input.ReadMessage(managerXp_);
            break;
          }
          case 50: {
            if (rankXp_ == null) {
              rankXp_ = new global::selrizo.Int64ValueAndDelta();
            }
            input.ReadMessage(rankXp_);
            break;
          }
          case 58: {
            if (vipPoints_ == null) {
              vipPoints_ = new global::selrizo.Int64ValueAndDelta();
            }
            input.ReadMessage(vipPoints_);
            break;
          }
          case 66: {
            if (proPoints_ == null) {
              proPoints_ = new global::selrizo.Int64ValueAndDelta();
            }
            input.ReadMessage(proPoints_);
            break;
          }
          case 74: {
            if (rareContracts_ == null) {
              rareContracts_ = new global::selrizo.Int64ValueAndDelta();
            }
            input.ReadMessage(rareContracts_);
            break;
          }
          case 82: {
            if (uniqueContracts_ == null) {
              uniqueContracts_ = new global::selrizo.Int64ValueAndDelta();
            }
            input.ReadMessage(uniqueContracts_);
            break;
          }
          case 90: {
            if (legendaryContracts_ == null) {
              legendaryContracts_ = new global::selrizo.Int64ValueAndDelta();
            }
            input.ReadMessage(legendaryContracts_);
            break;
          }
          case 98: {
            if (superiorContracts_ == null) {
              superiorContracts_ = new global::selrizo.Int64ValueAndDelta();
            }
            input.ReadMessage(superiorContracts_);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// 请求账户
  /// </summary>
  public sealed class AccountRequest : pb::IMessage<AccountRequest> {
    /// <summary>
    /// Parser for AccountRequest; each parse starts from a fresh instance where Language and
    /// Country are null, the other strings are empty and AuthType is 0.
    /// </summary>
    private static readonly pb::MessageParser<AccountRequest> _parser = new pb::MessageParser<AccountRequest>(() => new AccountRequest());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<AccountRequest> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Entry 14 of SelrizoReflection's message types, the slot after Reward's 13.
      get { return global::selrizo.SelrizoReflection.Descriptor.MessageTypes[14]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AccountRequest() {
    }

    /// <summary>
    /// Copies every field. Language and Country go through setters that accept null, so an absent
    /// value stays absent, and the rest are copied straight to their backing fields. Strings are
    /// immutable, so sharing them needs no clone.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AccountRequest(AccountRequest other) : this() {
      Language = other.Language;
      Country = other.Country;
      deviceModel_ = other.deviceModel_;
      gameVersion_ = other.gameVersion_;
      osVersion_ = other.osVersion_;
      authType_ = other.authType_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AccountRequest Clone() {
      return new AccountRequest(this);
    }

    /// <summary>Field number for the "language" field.</summary>
    public const int LanguageFieldNumber = 1;
    /// <summary>
    /// Null means absent. The value is serialized inside a string wrapper message, so an empty
    /// string is a distinct, present value.
    /// </summary>
    private string language_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Language {
      get { return language_; }
      set {
        language_ = value;
      }
    }

    /// <summary>Field number for the "country" field.</summary>
    public const int CountryFieldNumber = 2;
    private string country_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Country {
      get { return country_; }
      set {
        country_ = value;
      }
    }

    /// <summary>Field number for the "deviceModel" field.</summary>
    public const int DeviceModelFieldNumber = 3;
    /// <summary>
    /// Plain string field: it defaults to "" and never holds null because the setter rejects null,
    /// and an empty value counts as unset and is not written.
    /// </summary>
    private string deviceModel_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string DeviceModel {
      get { return deviceModel_; }
      set {
        // CheckNotNull throws ArgumentNullException on null, which keeps the Length tests in
        // GetHashCode, WriteTo, CalculateSize and MergeFrom from dereferencing null.
        deviceModel_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "gameVersion" field.</summary>
    public const int GameVersionFieldNumber = 4;
    private string gameVersion_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string GameVersion {
      get { return gameVersion_; }
      set {
        gameVersion_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "osVersion" field.</summary>
    public const int OsVersionFieldNumber = 5;
    private string osVersion_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string OsVersion {
      get { return osVersion_; }
      set {
        osVersion_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "authType" field.</summary>
    public const int AuthTypeFieldNumber = 10;
    /// <summary>
    /// Zero is the default enum value and counts as unset; only non-zero values are hashed, written
    /// or merged.
    /// </summary>
    private global::common.AuthType authType_ = 0;
    /// <summary>
    /// 账户登录方式
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::common.AuthType AuthType {
      get { return authType_; }
      set {
        authType_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as AccountRequest);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(AccountRequest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // String != compares by value, so a null Language and an empty one are unequal, which
      // matches the wrapped field's distinction between absent and empty.
      if (Language != other.Language) return false;
      if (Country != other.Country) return false;
      if (DeviceModel != other.DeviceModel) return false;
      if (GameVersion != other.GameVersion) return false;
      if (OsVersion != other.OsVersion) return false;
      if (AuthType != other.AuthType) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Wrapped strings count whenever they are non-null, even when empty, while the plain strings
      // and AuthType count only when non-empty or non-zero; these are the same presence rules that
      // WriteTo uses.
      if (language_ != null) hash ^= Language.GetHashCode();
      if (country_ != null) hash ^= Country.GetHashCode();
      if (DeviceModel.Length != 0) hash ^= DeviceModel.GetHashCode();
      if (GameVersion.Length != 0) hash ^= GameVersion.GetHashCode();
      if (OsVersion.Length != 0) hash ^= OsVersion.GetHashCode();
      if (AuthType != 0) hash ^= AuthType.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Codec for field 1 with tag 10: it reads and writes the string inside a length-delimited
    /// wrapper message, so a present empty string still goes on the wire as a tag and an empty
    /// wrapper.
    /// </summary>
    private static readonly pb::FieldCodec<string> _single_language_codec = pb::FieldCodec.ForClassWrapper<string>(10);

    /// <summary>
    /// The same wrapper codec for Country, field 2, tag 18.
    /// </summary>
    private static readonly pb::FieldCodec<string> _single_country_codec = pb::FieldCodec.ForClassWrapper<string>(18);

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Only a null check guards the wrapped strings, so Language = "" is written, whereas an
      // empty DeviceModel is skipped.
      if (language_ != null) {
        _single_language_codec.WriteTagAndValue(output, Language);
      }
      if (country_ != null) {
        _single_country_codec.WriteTagAndValue(output, Country);
      }
      if (DeviceModel.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(DeviceModel);
      }
      if (GameVersion.Length != 0) {
        output.WriteRawTag(34);
        output.WriteString(GameVersion);
      }
      if (OsVersion.Length != 0) {
        output.WriteRawTag(42);
        output.WriteString(OsVersion);
      }
      if (AuthType != 0) {
        // Tag 80 is (field 10 << 3) | wire type 0, a varint; the enum is written as its int value.
        output.WriteRawTag(80);
        output.WriteEnum((int) AuthType);
      }
    }

    /// <summary>
    /// Mirrors WriteTo. The wrapper codecs count their own tag bytes, and each plain field adds one
    /// tag byte plus its length-prefixed string size or varint enum size.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (language_ != null) {
        size += _single_language_codec.CalculateSizeWithTag(Language);
      }
      if (country_ != null) {
        size += _single_country_codec.CalculateSizeWithTag(Country);
      }
      if (DeviceModel.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(DeviceModel);
      }
      if (GameVersion.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(GameVersion);
      }
      if (OsVersion.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(OsVersion);
      }
      if (AuthType != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) AuthType);
      }
      return size;
    }

    /// <summary>
    /// Non-empty values from other overwrite this instance's values. Empty plain strings and a zero
    /// AuthType in other count as unset and change nothing, and a null argument is ignored.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(AccountRequest other) {
      if (other == null) {
        return;
      }
      if (other.language_ != null) {
        // A present Language in other replaces this one unless it is empty while this one already
        // holds a value. For example, this "en" with other "" keeps "en", but this null with other
        // "" becomes "", so presence carries over even when empty.
        if (language_ == null || other.Language != "") {
          Language = other.Language;
        }
      }
      if (other.country_ != null) {
        if (country_ == null || other.Country != "") {
          Country = other.Country;
        }
      }
      if (other.DeviceModel.Length != 0) {
        DeviceModel = other.DeviceModel;
      }
      if (other.GameVersion.Length != 0) {
        GameVersion = other.GameVersion;
      }
      if (other.OsVersion.Length != 0) {
        OsVersion = other.OsVersion;
      }
      if (other.AuthType != 0) {
        AuthType = other.AuthType;
      }
    }

    /// <summary>
    /// Reads tags until the input ends; unknown tags are skipped and not kept, as in Reward.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            string value = _single_language_codec.Read(input);
            // Same rule as the object merge, applied within one parse. For example, tag 10 with
            // "fr" followed by tag 10 with "" leaves "fr", while "" followed by "de" ends as "de".
            if (language_ == null || value != "") {
              Language = value;
            }
            break;
          }
          case 18: {
            string value = _single_country_codec.Read(input);
            if (country_ == null || value != "") {
              Country = value;
            }
            break;
          }
          case 26: {
            // Plain strings take the last value read, empty or not, through the setter; ReadString
            // returns an empty string rather than null for a zero-length value.
            DeviceModel = input.ReadString();
            break;
          }
          case 34: {
            GameVersion = input.ReadString();
            break;
          }
          case 42: {
            OsVersion = input.ReadString();
            break;
          }
          case 80: {
            // Assigns the backing field directly and casts without a range check, so a number
            // outside the declared AuthType members is kept as that raw value.
            authType_ = (global::common.AuthType) input.ReadEnum();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
