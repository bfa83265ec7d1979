/*
 * Represents a match result message that converts between objects and the protobuf binary format.
 * Encoding goes through WriteTo, with CalculateSize giving the byte count ahead of time. Decoding
 * goes through MergeFrom(CodedInputStream), which the static Parser calls on a fresh instance.
 * ResourceLimited and League are nullable wrapper fields, so an unset value stays distinct from
 * false or 0. TournamentStage is a plain int, and 0 counts as unset. The sub-message fields start
 * as null. The two repeated lists are created once and never replaced: copying clones them, and
 * merging appends to them.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace selrizo {

  /// <summary>
  ///Match result
  /// </summary>
  public sealed class MatchFinish : pb::IMessage<MatchFinish> {
    /// <summary>
    /// The shared parser builds each decoded object with the parameterless constructor and then
    /// fills it through MergeFrom(CodedInputStream).
    /// </summary>
    private static readonly pb::MessageParser<MatchFinish> _parser = new pb::MessageParser<MatchFinish>(() => new MatchFinish());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MatchFinish> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Position 11 in the PvpReflection descriptor's message list must match the order of message
      // declarations in that descriptor, or reflection will describe the wrong type.
      get { return global::selrizo.PvpReflection.Descriptor.MessageTypes[11]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MatchFinish() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MatchFinish(MatchFinish other) : this() {
      // Each sub-message is cloned rather than shared, so later edits to the copy do not reach the
      // source; a null field stays null.
      ResourceUpdates = other.resourceUpdates_ != null ? other.ResourceUpdates.Clone() : null;
      ResourceLimited = other.ResourceLimited;
      SponsorPacks = other.sponsorPacks_ != null ? other.SponsorPacks.Clone() : null;
      League = other.League;
      ShopPackReward = other.shopPackReward_ != null ? other.ShopPackReward.Clone() : null;
      // The repeated fields are readonly, so the copy constructor writes the backing fields
      // directly with cloned lists instead of going through properties, which have no setter.
      kickersInjuries_ = other.kickersInjuries_.Clone();
      kickersCards_ = other.kickersCards_.Clone();
      WonTournament = other.wonTournament_ != null ? other.WonTournament.Clone() : null;
      tournamentStage_ = other.tournamentStage_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MatchFinish Clone() {
      return new MatchFinish(this);
    }

    /// <summary>Field number for the "resource_updates" field.</summary>
    public const int ResourceUpdatesFieldNumber = 1;
    private global::selrizo.ResourceUpdateList resourceUpdates_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::selrizo.ResourceUpdateList ResourceUpdates {
      get { return resourceUpdates_; }
      set {
        resourceUpdates_ = value;
      }
    }

    /// <summary>Field number for the "resource_limited" field.</summary>
    public const int ResourceLimitedFieldNumber = 2;
    /// <summary>
    /// Tag 18 is field 2 with wire type 2, so the bool travels as a length-delimited wrapper
    /// message rather than a bare varint, and that is what lets an explicit false be told apart
    /// from an absent value.
    /// </summary>
    private static readonly pb::FieldCodec<bool?> _single_resourceLimited_codec = pb::FieldCodec.ForStructWrapper<bool>(18);
    private bool? resourceLimited_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool? ResourceLimited {
      get { return resourceLimited_; }
      set {
        resourceLimited_ = value;
      }
    }

    /// <summary>Field number for the "sponsor_packs" field.</summary>
    public const int SponsorPacksFieldNumber = 3;
    private global::selrizo.SponsorPacksUpdate sponsorPacks_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::selrizo.SponsorPacksUpdate SponsorPacks {
      get { return sponsorPacks_; }
      set {
        sponsorPacks_ = value;
      }
    }

    /// <summary>Field number for the "league" field.</summary>
    public const int LeagueFieldNumber = 4;
    /// <summary>
    /// Tag 34 is field 4 with wire type 2, the same wrapper encoding used for ResourceLimited, so
    /// an explicit 0 survives a round trip.
    /// </summary>
    private static readonly pb::FieldCodec<int?> _single_league_codec = pb::FieldCodec.ForStructWrapper<int>(34);
    private int? league_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int? League {
      get { return league_; }
      set {
        league_ = value;
      }
    }

    /// <summary>Field number for the "shop_pack_reward" field.</summary>
    public const int ShopPackRewardFieldNumber = 5;
    private global::selrizo.ShopPack shopPackReward_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::selrizo.ShopPack ShopPackReward {
      get { return shopPackReward_; }
      set {
        shopPackReward_ = value;
      }
    }

    /// <summary>Field number for the "kickers_injuries" field.</summary>
    public const int KickersInjuriesFieldNumber = 6;
    /// <summary>
    /// Tag 50 is field 6 as length-delimited entries; each element is written as its own tagged
    /// message.
    /// </summary>
    private static readonly pb::FieldCodec<global::selrizo.InjuryKicker> _repeated_kickersInjuries_codec
        = pb::FieldCodec.ForMessage(50, global::selrizo.InjuryKicker.Parser);
    private readonly pbc::RepeatedField<global::selrizo.InjuryKicker> kickersInjuries_ = new pbc::RepeatedField<global::selrizo.InjuryKicker>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::selrizo.InjuryKicker> KickersInjuries {
      get { return kickersInjuries_; }
    }

    /// <summary>Field number for the "kickers_cards" field.</summary>
    public const int KickersCardsFieldNumber = 7;
    private static readonly pb::FieldCodec<global::selrizo.KickerCards> _repeated_kickersCards_codec
        = pb::FieldCodec.ForMessage(58, global::selrizo.KickerCards.Parser);
    private readonly pbc::RepeatedField<global::selrizo.KickerCards> kickersCards_ = new pbc::RepeatedField<global::selrizo.KickerCards>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::selrizo.KickerCards> KickersCards {
      get { return kickersCards_; }
    }

    /// <summary>Field number for the "won_tournament" field.</summary>
    public const int WonTournamentFieldNumber = 8;
    private global::selrizo.WonTournament wonTournament_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::selrizo.WonTournament WonTournament {
      get { return wonTournament_; }
      set {
        wonTournament_ = value;
      }
    }

    /// <summary>Field number for the "tournament_stage" field.</summary>
    public const int TournamentStageFieldNumber = 9;
    /// <summary>
    /// A plain int with no presence tracking: 0 is never written and cannot be told apart from
    /// unset.
    /// </summary>
    private int tournamentStage_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int TournamentStage {
      get { return tournamentStage_; }
      set {
        tournamentStage_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as MatchFinish);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(MatchFinish other) {
      // A null argument, including a non-MatchFinish passed through Equals(object), compares
      // unequal.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (!object.Equals(ResourceUpdates, other.ResourceUpdates)) return false;
      // Comparing nullables means null and false differ here, so a message with ResourceLimited
      // unset is not equal to one holding false.
      if (ResourceLimited != other.ResourceLimited) return false;
      if (!object.Equals(SponsorPacks, other.SponsorPacks)) return false;
      if (League != other.League) return false;
      if (!object.Equals(ShopPackReward, other.ShopPackReward)) return false;
      // Repeated fields compare element by element in order, so the same items in a different
      // order are unequal.
      if(!kickersInjuries_.Equals(other.kickersInjuries_)) return false;
      if(!kickersCards_.Equals(other.kickersCards_)) return false;
      if (!object.Equals(WonTournament, other.WonTournament)) return false;
      if (TournamentStage != other.TournamentStage) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Equal messages give equal hashes because every field that Equals compares is folded in
      // with XOR, and unset fields are skipped.
      int hash = 1;
      if (resourceUpdates_ != null) hash ^= ResourceUpdates.GetHashCode();
      if (resourceLimited_ != null) hash ^= ResourceLimited.GetHashCode();
      if (sponsorPacks_ != null) hash ^= SponsorPacks.GetHashCode();
      if (league_ != null) hash ^= League.GetHashCode();
      if (shopPackReward_ != null) hash ^= ShopPackReward.GetHashCode();
      hash ^= kickersInjuries_.GetHashCode();
      hash ^= kickersCards_.GetHashCode();
      if (wonTournament_ != null) hash ^= WonTournament.GetHashCode();
      if (TournamentStage != 0) hash ^= TournamentStage.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Fields are written in ascending field-number order. Each single-byte raw tag is the field
      // number shifted left three bits, plus the wire type; for example 10 is field 1 as a
      // length-delimited message.
      if (resourceUpdates_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ResourceUpdates);
      }
      if (resourceLimited_ != null) {
        // The codec writes tag 18 followed by the wrapper message; it is reached only when a value
        // is present, including false.
        _single_resourceLimited_codec.WriteTagAndValue(output, ResourceLimited);
      }
      if (sponsorPacks_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(SponsorPacks);
      }
      if (league_ != null) {
        _single_league_codec.WriteTagAndValue(output, League);
      }
      if (shopPackReward_ != null) {
        output.WriteRawTag(42);
        output.WriteMessage(ShopPackReward);
      }
      // An empty list writes nothing; otherwise each element gets tag 50 and a length prefix.
      kickersInjuries_.WriteTo(output, _repeated_kickersInjuries_codec);
      kickersCards_.WriteTo(output, _repeated_kickersCards_codec);
      if (wonTournament_ != null) {
        output.WriteRawTag(66);
        output.WriteMessage(WonTournament);
      }
      // Tag 72 is field 9 as a varint, and 0 is skipped to match CalculateSize and the unset
      // convention.
      if (TournamentStage != 0) {
        output.WriteRawTag(72);
        output.WriteInt32(TournamentStage);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // The total must match exactly what WriteTo emits, since callers use it to size buffers and
      // length prefixes.
      int size = 0;
      if (resourceUpdates_ != null) {
        // The 1 is the single tag byte, which is enough for field numbers below 16;
        // ComputeMessageSize adds the length prefix and the body.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ResourceUpdates);
      }
      if (resourceLimited_ != null) {
        size += _single_resourceLimited_codec.CalculateSizeWithTag(ResourceLimited);
      }
      if (sponsorPacks_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(SponsorPacks);
      }
      if (league_ != null) {
        size += _single_league_codec.CalculateSizeWithTag(League);
      }
      if (shopPackReward_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ShopPackReward);
      }
      size += kickersInjuries_.CalculateSize(_repeated_kickersInjuries_codec);
      size += kickersCards_.CalculateSize(_repeated_kickersCards_codec);
      if (wonTournament_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(WonTournament);
      }
      if (TournamentStage != 0) {
        // For TournamentStage 5, this gives 1 tag byte plus 1 varint byte, so 2. A negative value
        // takes 10 varint bytes as a sign-extended int32.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TournamentStage);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(MatchFinish other) {
      // Merging null is a no-op.
      if (other == null) {
        return;
      }
      if (other.resourceUpdates_ != null) {
        // A sub-message present in other is merged field by field into this one, created first if
        // missing, rather than replacing it wholesale.
        if (resourceUpdates_ == null) {
          resourceUpdates_ = new global::selrizo.ResourceUpdateList();
        }
        ResourceUpdates.MergeFrom(other.ResourceUpdates);
      }
      if (other.resourceLimited_ != null) {
        // An incoming false or 0 overwrites only an unset value. If this holds true and other
        // holds false, true is kept; if this is null, false is copied in.
        if (resourceLimited_ == null || other.ResourceLimited != false) {
          ResourceLimited = other.ResourceLimited;
        }
      }
      if (other.sponsorPacks_ != null) {
        if (sponsorPacks_ == null) {
          sponsorPacks_ = new global::selrizo.SponsorPacksUpdate();
        }
        SponsorPacks.MergeFrom(other.SponsorPacks);
      }
      if (other.league_ != null) {
        if (league_ == null || other.League != 0) {
          League = other.League;
        }
      }
      if (other.shopPackReward_ != null) {
        if (shopPackReward_ == null) {
          shopPackReward_ = new global::selrizo.ShopPack();
        }
        ShopPackReward.MergeFrom(other.ShopPackReward);
      }
      // Repeated entries from other are appended after the existing ones, never deduplicated.
      kickersInjuries_.Add(other.kickersInjuries_);
      kickersCards_.Add(other.kickersCards_);
      if (other.wonTournament_ != null) {
        if (wonTournament_ == null) {
          wonTournament_ = new global::selrizo.WonTournament();
        }
        WonTournament.MergeFrom(other.WonTournament);
      }
      // A TournamentStage of 0 in other is treated as unset and leaves the current value alone.
      if (other.TournamentStage != 0) {
        TournamentStage = other.TournamentStage;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Tags are read until ReadTag returns 0, which marks the end of the input or of the
      // enclosing length-limited message.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unrecognized tags are skipped rather than failing, so input carrying extra fields
            // still parses.
            input.SkipLastField();
            break;
          case 10: {
            if (resourceUpdates_ == null) {
              resourceUpdates_ = new global::selrizo.ResourceUpdateList();
            }
            // Reading into an existing instance merges, so a field that appears twice in the
            // stream combines both occurrences.
            input.ReadMessage(resourceUpdates_);
            break;
          }
          case 18: {
            bool? value = _single_resourceLimited_codec.Read(input);
            // Follows the same rule as MergeFrom(MatchFinish): a decoded false replaces only an
            // unset value.
            if (resourceLimited_ == null || value != false) {
              ResourceLimited = value;
            }
            break;
          }
          case 26: {
            if (sponsorPacks_ == null) {
              sponsorPacks_ = new global::selrizo.SponsorPacksUpdate();
            }
            input.ReadMessage(sponsorPacks_);
            break;
          }
          case 34: {
            int? value = _single_league_codec.Read(input);
            if (league_ == null || value != 0) {
              League = value;
            }
            break;
          }
          case 42: {
            if (shopPackReward_ == null) {
              shopPackReward_ = new global::selrizo.ShopPack();
            }
            input.ReadMessage(shopPackReward_);
            break;
          }
          case 50: {
            // Each occurrence of tag 50 parses one InjuryKicker and appends it.
            kickersInjuries_.AddEntriesFrom(input, _repeated_kickersInjuries_codec);
            break;
          }
          case 58: {
            kickersCards_.AddEntriesFrom(input, _repeated_kickersCards_codec);
            break;
          }
          case 66: {
            if (wonTournament_ == null) {
              wonTournament_ = new global::selrizo.WonTournament();
            }
            input.ReadMessage(wonTournament_);
            break;
          }
          case 72: {
            // Unlike the object merge, a decoded 0 is assigned here, so the last occurrence in the
            // stream wins.
            TournamentStage = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
