/*
 * Defines six message types that serialize to and from the protocol buffer wire format: a player
 * id with a role, value/delta and key/value pairs of 32- and 64-bit integers, and a list of 32-bit
 * integers. Each class pairs WriteTo with CalculateSize, which must agree byte for byte, and reads
 * input back through MergeFrom(CodedInputStream), reached via its static Parser. Fields equal to
 * zero are never written, so a default message encodes to zero bytes and reads back as zeros. Each
 * class binds by position to one entry of SelrizoReflection.Descriptor.MessageTypes, using indexes
 * 0 through 5 in declaration order.
 */
namespace selrizo {
	/// <summary>
	/// Carries a 64-bit player id as field 1 and a Role enum as field 2, both encoded as varints.
	/// </summary>
	public sealed class AssignRoleRequest : Google.Protobuf.IMessage<AssignRoleRequest>, Google.Protobuf.IMessage, System.IEquatable<AssignRoleRequest>, Google.Protobuf.IDeepCloneable<AssignRoleRequest> {
		/// <summary>
		/// Field numbers determine the wire tags used below: field 1 gives tag 8 and field 2 gives
		/// tag 16. Changing a number means changing those literals to match.
		/// </summary>
		public const int PlayerIdFieldNumber = 1;
		private long playerId_;
		public const int RoleFieldNumber = 2;
		private Role role_;
		/// <summary>
		/// The attribute tells debuggers to step over this member as non-user code. The same holds
		/// for every member marked this way in this file.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public static Google.Protobuf.MessageParser<AssignRoleRequest> Parser {
			get {
				return _parser;
			}
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public static Google.Protobuf.Reflection.MessageDescriptor Descriptor {
			get {
				// Index 0 binds this class to the first message type in the reflection descriptor.
				// The index has to follow the schema's message order, or reflection and JSON
				// formatting will describe the wrong fields.
				return SelrizoReflection.Descriptor.MessageTypes[0];
			}
		}
		[System.Diagnostics.DebuggerNonUserCode]
		Google.Protobuf.Reflection.MessageDescriptor Google.Protobuf.IMessage.Descriptor {
			get {
				return Descriptor;
			}
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public AssignRoleRequest() {}
		[System.Diagnostics.DebuggerNonUserCode]
		public AssignRoleRequest(AssignRoleRequest other) : this() {
			playerId_ = other.playerId_;
			role_ = other.role_;
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public AssignRoleRequest Clone() {
			return new AssignRoleRequest(this);
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public long PlayerId {
			get { return playerId_; }
			set {
				this.playerId_ = value;
			}
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public Role Role {
			get { return role_; }
			set {
				this.role_ = value;
			}
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public override bool Equals(object other) {
			return Equals(other as AssignRoleRequest);
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public bool Equals(AssignRoleRequest other) {
			// Null never counts as equal, and the same reference returns true before any field is
			// compared.
			if (ReferenceEquals(other, null)) {
				return false;
			}
			if (ReferenceEquals(other, this)) {
				return true;
			}
			if (PlayerId != other.PlayerId) return false;
			if (Role != other.Role) return false;
			return true;
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public override int GetHashCode() {
			// Starts at 1 and XORs in only the non-zero fields. A default message therefore hashes
			// to 1, and equal messages always hash alike.
			int hash = 1;
			if (PlayerId != 0L) hash ^= PlayerId.GetHashCode();
			if (Role != 0) hash ^= Role.GetHashCode();
			return hash;
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public override string ToString() {
			return Google.Protobuf.JsonFormatter.ToDiagnosticString(this);
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public void WriteTo(Google.Protobuf.CodedOutputStream output) {
			// Zero is the default and is omitted. Tag 8 is field 1 with the varint wire type (1 <<
			// 3 | 0).
			if (PlayerId != 0L) {
				output.WriteRawTag(8);
				output.WriteInt64(PlayerId);
			}
			// Tag 16 is field 2 with the varint wire type (2 << 3 | 0). The enum is written as its
			// underlying int value.
			if (Role != 0) {
				output.WriteRawTag(16);
				output.WriteEnum((int) Role);
			}
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public int CalculateSize() {
			// Must mirror WriteTo exactly: one tag byte plus the varint length for each non-zero
			// field. For example, PlayerId 300 costs 1 + 2 = 3 bytes, and any negative id costs 1
			// + 10 = 11.
			int size = 0;
			if (PlayerId != 0L) {
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(PlayerId);
			}
			if (Role != 0) {
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeEnumSize((int) Role);
			}
			return size;
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public void MergeFrom(AssignRoleRequest other) {
			if (other == null) {
				return;
			}
			if (other.PlayerId != 0L) {
				PlayerId = other.PlayerId;
			}
			if (other.Role != 0) {
				Role = other.Role;
			}
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public void MergeFrom(Google.Protobuf.CodedInputStream input) {
			uint tag;
			while ((tag = input.ReadTag()) != 0) {
				switch(tag) {
					default:
						input.SkipLastField();
						break;
					case 8: {
						PlayerId = input.ReadInt64();
						break;
					}
					case 16: {
						// The cast accepts any integer, including values not declared in Role. It
						// assigns the field directly instead of going through the setter, which
						// has the same effect here.
						role_ = (Role) input.ReadEnum();
						break;
					}
				}
			}
		}
		/// <summary>
		/// Static instance shared by every caller of Parser.
		/// </summary>
		private static readonly Google.Protobuf.MessageParser<AssignRoleRequest> _parser = new Google.Protobuf.MessageParser<AssignRoleRequest>(() => new AssignRoleRequest());
	}
	/// <summary>
	/// Two signed 32-bit fields: Value is field 1 and Delta is field 2, with the same tags and
	/// zero-omission rules as AssignRoleRequest.
	/// </summary>
	public sealed class Int32ValueAndDelta : Google.Protobuf.IMessage<Int32ValueAndDelta>, Google.Protobuf.IMessage, System.IEquatable<Int32ValueAndDelta>, Google.Protobuf.IDeepCloneable<Int32ValueAndDelta> {
		public const int ValueFieldNumber = 1;
		private int value_;
		public const int DeltaFieldNumber = 2;
		private int delta_;
		[System.Diagnostics.DebuggerNonUserCode]
		public static Google.Protobuf.MessageParser<Int32ValueAndDelta> Parser {
			get {
				return _parser;
			}
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public static Google.Protobuf.Reflection.MessageDescriptor Descriptor {
			get {
				// Index 1 in the descriptor's message list.
				return SelrizoReflection.Descriptor.MessageTypes[1];
			}
		}
		[System.Diagnostics.DebuggerNonUserCode]
		Google.Protobuf.Reflection.MessageDescriptor Google.Protobuf.IMessage.Descriptor {
			get {
				return Descriptor;
			}
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public Int32ValueAndDelta() {}
		[System.Diagnostics.DebuggerNonUserCode]
		public Int32ValueAndDelta(Int32ValueAndDelta other) : this() {
			value_ = other.value_;
			delta_ = other.delta_;
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public Int32ValueAndDelta Clone() {
			return new Int32ValueAndDelta(this);
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public int Value {
			get { return value_; }
			set {
				this.value_ = value;
			}
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public int Delta {
			get { return delta_; }
			set {
				this.delta_ = value;
			}
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public override bool Equals(object other) {
			return Equals(other as Int32ValueAndDelta);
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public bool Equals(Int32ValueAndDelta other) {
			if (ReferenceEquals(other, null)) {
				return false;
			}
			if (ReferenceEquals(other, this)) {
				return true;
			}
			if (Value != other.Value) return false;
			if (Delta != other.Delta) return false;
			return true;
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public override int GetHashCode() {
			// For an int, GetHashCode returns the value itself, so matching fields cancel out.
			// Value 5 with Delta 5 gives 1 ^ 5 ^ 5 = 1, the same hash as an empty message,
			// although Equals still tells them apart.
			int hash = 1;
			if (Value != 0) hash ^= Value.GetHashCode();
			if (Delta != 0) hash ^= Delta.GetHashCode();
			return hash;
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public override string ToString() {
			return Google.Protobuf.JsonFormatter.ToDiagnosticString(this);
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public void WriteTo(Google.Protobuf.CodedOutputStream output) {
			// Both fields use plain int32 varints rather than zigzag encoding, so a negative value
			// such as -1 takes 10 bytes after its tag.
			if (Value != 0) {
				output.WriteRawTag(8);
				output.WriteInt32(Value);
			}
			if (Delta != 0) {
				output.WriteRawTag(16);
				output.WriteInt32(Delta);
			}
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public int CalculateSize() {
			int size = 0;
			// Worked size: Value 1 costs 1 + 1 = 2 bytes and Delta -1 costs 1 + 10 = 11 bytes, for
			// a total of 13.
			if (Value != 0) {
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Value);
			}
			if (Delta != 0) {
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Delta);
			}
			return size;
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public void MergeFrom(Int32ValueAndDelta other) {
			if (other == null) {
				return;
			}
			if (other.Value != 0) {
				Value = other.Value;
			}
			if (other.Delta != 0) {
				Delta = other.Delta;
			}
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public void MergeFrom(Google.Protobuf.CodedInputStream input) {
			uint tag;
			// Merging the bytes of two encodings into one instance has the same effect as merging
			// the two objects. Absent fields leave current values alone, and present fields
			// replace them.
			while ((tag = input.ReadTag()) != 0) {
				switch(tag) {
					default:
						input.SkipLastField();
						break;
					case 8: {
						Value = input.ReadInt32();
						break;
					}
					case 16: {
						Delta = input.ReadInt32();
						break;
					}
				}
			}
		}
		private static readonly Google.Protobuf.MessageParser<Int32ValueAndDelta> _parser = new Google.Protobuf.MessageParser<Int32ValueAndDelta>(() => new Int32ValueAndDelta());
	}
	/// <summary>
	/// A single key/value entry of two int32 fields. Its tags and types match Int32ValueAndDelta,
	/// so the bytes of one parse without error as the other.
	/// </summary>
	public sealed class Int32Pair : Google.Protobuf.IMessage<Int32Pair>, Google.Protobuf.IMessage, System.IEquatable<Int32Pair>, Google.Protobuf.IDeepCloneable<Int32Pair> {
		public const int KeyFieldNumber = 1;
		private int key_;
		public const int ValueFieldNumber = 2;
		private int value_;
		[System.Diagnostics.DebuggerNonUserCode]
		public static Google.Protobuf.MessageParser<Int32Pair> Parser {
			get {
				return _parser;
			}
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public static Google.Protobuf.Reflection.MessageDescriptor Descriptor {
			get {
				// Index 2 in the descriptor's message list.
				return SelrizoReflection.Descriptor.MessageTypes[2];
			}
		}
		[System.Diagnostics.DebuggerNonUserCode]
		Google.Protobuf.Reflection.MessageDescriptor Google.Protobuf.IMessage.Descriptor {
			get {
				return Descriptor;
			}
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public Int32Pair() {}
		[System.Diagnostics.DebuggerNonUserCode]
		public Int32Pair(Int32Pair other) : this() {
			key_ = other.key_;
			value_ = other.value_;
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public Int32Pair Clone() {
			return new Int32Pair(this);
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public int Key {
			get { return key_; }
			set {
				this.key_ = value;
			}
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public int Value {
			get { return value_; }
			set {
				this.value_ = value;
			}
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public override bool Equals(object other) {
			return Equals(other as Int32Pair);
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public bool Equals(Int32Pair other) {
			if (ReferenceEquals(other, null)) {
				return false;
			}
			if (ReferenceEquals(other, this)) {
				return true;
			}
			if (Key != other.Key) return false;
			if (Value != other.Value) return false;
			return true;
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public override int GetHashCode() {
			int hash = 1;
			if (Key != 0) hash ^= Key.GetHashCode();
			if (Value != 0) hash ^= Value.GetHashCode();
			return hash;
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public override string ToString() {
			return Google.Protobuf.JsonFormatter.ToDiagnosticString(this);
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public void WriteTo(Google.Protobuf.CodedOutputStream output) {
			// A key of 0 is omitted like any default. On the wire, a pair with key 0 therefore
			// cannot be told apart from a pair with no key set.
			if (Key != 0) {
				output.WriteRawTag(8);
				output.WriteInt32(Key);
			}
			if (Value != 0) {
				output.WriteRawTag(16);
				output.WriteInt32(Value);
			}
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public int CalculateSize() {
			int size = 0;
			if (Key != 0) {
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Key);
			}
			if (Value != 0) {
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Value);
			}
			return size;
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public void MergeFrom(Int32Pair other) {
			if (other == null) {
				return;
			}
			// Only non-zero Key and Value are copied, so merging cannot turn a set field back into
			// 0.
			if (other.Key != 0) {
				Key = other.Key;
			}
			if (other.Value != 0) {
				Value = other.Value;
			}
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public void MergeFrom(Google.Protobuf.CodedInputStream input) {
			uint tag;
			// Tag 8 fills Key and tag 16 fills Value, in whatever order they arrive; other tags
			// are skipped.
			while ((tag = input.ReadTag()) != 0) {
				switch(tag) {
					default:
						input.SkipLastField();
						break;
					case 8: {
						Key = input.ReadInt32();
						break;
					}
					case 16: {
						Value = input.ReadInt32();
						break;
					}
				}
			}
		}
		private static readonly Google.Protobuf.MessageParser<Int32Pair> _parser = new Google.Protobuf.MessageParser<Int32Pair>(() => new Int32Pair());
	}
	/// <summary>
	/// The 64-bit counterpart of Int32ValueAndDelta, with the same field numbers and tags but
	/// values read and written as int64 varints.
	/// </summary>
	public sealed class Int64ValueAndDelta : Google.Protobuf.IMessage<Int64ValueAndDelta>, Google.Protobuf.IMessage, System.IEquatable<Int64ValueAndDelta>, Google.Protobuf.IDeepCloneable<Int64ValueAndDelta> {
		public const int ValueFieldNumber = 1;
		private long value_;
		public const int DeltaFieldNumber = 2;
		private long delta_;
		[System.Diagnostics.DebuggerNonUserCode]
		public static Google.Protobuf.MessageParser<Int64ValueAndDelta> Parser {
			get {
				return _parser;
			}
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public static Google.Protobuf.Reflection.MessageDescriptor Descriptor {
			get {
				// Index 3 in the descriptor's message list.
				return SelrizoReflection.Descriptor.MessageTypes[3];
			}
		}
		[System.Diagnostics.DebuggerNonUserCode]
		Google.Protobuf.Reflection.MessageDescriptor Google.Protobuf.IMessage.Descriptor {
			get {
				return Descriptor;
			}
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public Int64ValueAndDelta() {}
		[System.Diagnostics.DebuggerNonUserCode]
		public Int64ValueAndDelta(Int64ValueAndDelta other) : this() {
			value_ = other.value_;
			delta_ = other.delta_;
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public Int64ValueAndDelta Clone() {
			return new Int64ValueAndDelta(this);
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public long Value {
			get { return value_; }
			set {
				this.value_ = value;
			}
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public long Delta {
			get { return delta_; }
			set {
				this.delta_ = value;
			}
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public override bool Equals(object other) {
			return Equals(other as Int64ValueAndDelta);
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public bool Equals(Int64ValueAndDelta other) {
			if (ReferenceEquals(other, null)) {
				return false;
			}
			if (ReferenceEquals(other, this)) {
				return true;
			}
			if (Value != other.Value) return false;
			if (Delta != other.Delta) return false;
			return true;
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public override int GetHashCode() {
			int hash = 1;
			// Zero is tested as 0L. Only non-zero fields are hashed through long.GetHashCode and
			// folded in by XOR.
			if (Value != 0L) hash ^= Value.GetHashCode();
			if (Delta != 0L) hash ^= Delta.GetHashCode();
			return hash;
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public override string ToString() {
			return Google.Protobuf.JsonFormatter.ToDiagnosticString(this);
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public void WriteTo(Google.Protobuf.CodedOutputStream output) {
			if (Value != 0L) {
				output.WriteRawTag(8);
				output.WriteInt64(Value);
			}
			if (Delta != 0L) {
				output.WriteRawTag(16);
				output.WriteInt64(Delta);
			}
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public int CalculateSize() {
			int size = 0;
			// ComputeInt64Size ranges from 1 byte for values 1 to 127 up to 10 bytes for negative
			// values, so each present field adds 2 to 11 bytes.
			if (Value != 0L) {
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(Value);
			}
			if (Delta != 0L) {
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(Delta);
			}
			return size;
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public void MergeFrom(Int64ValueAndDelta other) {
			if (other == null) {
				return;
			}
			// Fields that are zero in other are left as they are here, so the merge cannot reset
			// this Value or Delta to zero.
			if (other.Value != 0L) {
				Value = other.Value;
			}
			if (other.Delta != 0L) {
				Delta = other.Delta;
			}
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public void MergeFrom(Google.Protobuf.CodedInputStream input) {
			uint tag;
			// The loop stops at tag 0, the end of input. Repeated tags overwrite earlier values,
			// and unrecognized ones are discarded through SkipLastField.
			while ((tag = input.ReadTag()) != 0) {
				switch(tag) {
					default:
						input.SkipLastField();
						break;
					case 8: {
						Value = input.ReadInt64();
						break;
					}
					case 16: {
						Delta = input.ReadInt64();
						break;
					}
				}
			}
		}
		private static readonly Google.Protobuf.MessageParser<Int64ValueAndDelta> _parser = new Google.Protobuf.MessageParser<Int64ValueAndDelta>(() => new Int64ValueAndDelta());
	}
	/// <summary>
	/// A key/value entry of two int64 fields, numbered 1 and 2 and encoded as varints.
	/// </summary>
	public sealed class Int64Pair : Google.Protobuf.IMessage<Int64Pair>, Google.Protobuf.IMessage, System.IEquatable<Int64Pair>, Google.Protobuf.IDeepCloneable<Int64Pair> {
		public const int KeyFieldNumber = 1;
		private long key_;
		public const int ValueFieldNumber = 2;
		private long value_;
		[System.Diagnostics.DebuggerNonUserCode]
		public static Google.Protobuf.MessageParser<Int64Pair> Parser {
			get {
				return _parser;
			}
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public static Google.Protobuf.Reflection.MessageDescriptor Descriptor {
			get {
				// Index 4 in the descriptor's message list.
				return SelrizoReflection.Descriptor.MessageTypes[4];
			}
		}
		[System.Diagnostics.DebuggerNonUserCode]
		Google.Protobuf.Reflection.MessageDescriptor Google.Protobuf.IMessage.Descriptor {
			get {
				return Descriptor;
			}
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public Int64Pair() {}
		[System.Diagnostics.DebuggerNonUserCode]
		public Int64Pair(Int64Pair other) : this() {
			key_ = other.key_;
			value_ = other.value_;
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public Int64Pair Clone() {
			return new Int64Pair(this);
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public long Key {
			get { return key_; }
			set {
				this.key_ = value;
			}
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public long Value {
			get { return value_; }
			set {
				this.value_ = value;
			}
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public override bool Equals(object other) {
			return Equals(other as Int64Pair);
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public bool Equals(Int64Pair other) {
			if (ReferenceEquals(other, null)) {
				return false;
			}
			if (ReferenceEquals(other, this)) {
				return true;
			}
			if (Key != other.Key) return false;
			if (Value != other.Value) return false;
			return true;
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public override int GetHashCode() {
			int hash = 1;
			if (Key != 0L) hash ^= Key.GetHashCode();
			if (Value != 0L) hash ^= Value.GetHashCode();
			return hash;
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public override string ToString() {
			return Google.Protobuf.JsonFormatter.ToDiagnosticString(this);
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public void WriteTo(Google.Protobuf.CodedOutputStream output) {
			// Key is written before Value, in field-number order. Readers still accept either
			// order, because MergeFrom switches on each tag as it arrives.
			if (Key != 0L) {
				output.WriteRawTag(8);
				output.WriteInt64(Key);
			}
			if (Value != 0L) {
				output.WriteRawTag(16);
				output.WriteInt64(Value);
			}
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public int CalculateSize() {
			int size = 0;
			// Worked size: Key 1 and Value 0 give 1 + 1 = 2 bytes, because the zero Value is not
			// counted.
			if (Key != 0L) {
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(Key);
			}
			if (Value != 0L) {
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(Value);
			}
			return size;
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public void MergeFrom(Int64Pair other) {
			if (other == null) {
				return;
			}
			// Only non-zero fields are taken from other.
			if (other.Key != 0L) {
				Key = other.Key;
			}
			if (other.Value != 0L) {
				Value = other.Value;
			}
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public void MergeFrom(Google.Protobuf.CodedInputStream input) {
			uint tag;
			while ((tag = input.ReadTag()) != 0) {
				switch(tag) {
					default:
						input.SkipLastField();
						break;
					case 8: {
						// Tag 8 fills Key and tag 16 fills Value, and a later occurrence replaces
						// an earlier one.
						Key = input.ReadInt64();
						break;
					}
					case 16: {
						Value = input.ReadInt64();
						break;
					}
				}
			}
		}
		private static readonly Google.Protobuf.MessageParser<Int64Pair> _parser = new Google.Protobuf.MessageParser<Int64Pair>(() => new Int64Pair());
	}
	/// <summary>
	/// A single repeated int32 field whose elements are written packed under tag 10 through the
	/// codec declared at the end of the class.
	/// </summary>
	public sealed class Int32List : Google.Protobuf.IMessage<Int32List>, Google.Protobuf.IMessage, System.IEquatable<Int32List>, Google.Protobuf.IDeepCloneable<Int32List> {
		public const int ValuesFieldNumber = 1;
		[System.Diagnostics.DebuggerNonUserCode]
		public static Google.Protobuf.MessageParser<Int32List> Parser {
			get {
				return _parser;
			}
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public static Google.Protobuf.Reflection.MessageDescriptor Descriptor {
			get {
				// Index 5 in the descriptor's message list.
				return SelrizoReflection.Descriptor.MessageTypes[5];
			}
		}
		[System.Diagnostics.DebuggerNonUserCode]
		Google.Protobuf.Reflection.MessageDescriptor Google.Protobuf.IMessage.Descriptor {
			get {
				return Descriptor;
			}
		}
		/// <summary>
		/// Created along with each instance and never replaced outside the copy constructor.
		/// </summary>
		private readonly Google.Protobuf.Collections.RepeatedField<int> values_ = new Google.Protobuf.Collections.RepeatedField<int>();
		[System.Diagnostics.DebuggerNonUserCode]
		public Int32List() {}
		[System.Diagnostics.DebuggerNonUserCode]
		public Int32List(Int32List other) : this() {
			// Clones the source list, so later edits to either message leave the other unchanged.
			values_ = other.values_.Clone();
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public Int32List Clone() {
			return new Int32List(this);
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public Google.Protobuf.Collections.RepeatedField<int> Values {
			get { return values_; }
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public override bool Equals(object other) {
			return Equals(other as Int32List);
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public bool Equals(Int32List other) {
			if (ReferenceEquals(other, null)) {
				return false;
			}
			if (ReferenceEquals(other, this)) {
				return true;
			}
			// RepeatedField equality compares the element count and each element in order, so [1,
			// 2] does not equal [2, 1].
			if(!values_.Equals(other.values_)) return false;
			return true;
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public override int GetHashCode() {
			int hash = 1;
			// The list's own hash is always mixed in, whether or not the list is empty.
			hash ^= values_.GetHashCode();
			return hash;
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public override string ToString() {
			return Google.Protobuf.JsonFormatter.ToDiagnosticString(this);
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public void WriteTo(Google.Protobuf.CodedOutputStream output) {
			// The codec writes all values as one packed, length-delimited record, and an empty
			// list writes nothing.
			values_.WriteTo(output, _repeated_values_codec);
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public int CalculateSize() {
			int size = 0;
			// Example: values [1, 300] cost one tag byte, one length byte and a payload of 1 + 2
			// bytes, for 5 bytes in total.
			size += values_.CalculateSize(_repeated_values_codec);
			return size;
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public void MergeFrom(Int32List other) {
			if (other == null) {
				return;
			}
			// Appends other's elements after the existing ones instead of replacing them, so [1]
			// merged with [2, 3] becomes [1, 2, 3].
			values_.Add(other.values_);
		}
		[System.Diagnostics.DebuggerNonUserCode]
		public void MergeFrom(Google.Protobuf.CodedInputStream input) {
			uint tag;
			while ((tag = input.ReadTag()) != 0) {
				switch(tag) {
					default:
						input.SkipLastField();
						break;
					// Tag 8 is a single unpacked varint element and tag 10 is a packed run.
					// AddEntriesFrom handles both forms and appends to the list, so several runs
					// in one input accumulate.
					case 8:
					case 10: {
						values_.AddEntriesFrom(input, _repeated_values_codec);
						break;
					}
				}
			}
		}
		private static readonly Google.Protobuf.MessageParser<Int32List> _parser = new Google.Protobuf.MessageParser<Int32List>(() => new Int32List());
		/// <summary>
		/// Tag 10 is field 1 with the length-delimited wire type (1 &lt;&lt; 3 | 2), which is why
		/// WriteTo emits the packed form.
		/// </summary>
		private static readonly Google.Protobuf.FieldCodec<int> _repeated_values_codec
			= Google.Protobuf.FieldCodec.ForInt32(10);
	}
}
