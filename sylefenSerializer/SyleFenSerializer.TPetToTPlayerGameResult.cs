/*
 * Turns the game's player and pet objects into protobuf wire data and back, as hand-written
 * serializer methods on a protobuf-net TypeModel. Each Write overload checks the exact runtime
 * type and emits only fields that differ from their default (zero, false, null or empty string).
 * It writes nested messages as length-delimited sub-items bracketed by StartSubItem and
 * EndSubItem, and ends with any stored extension data. Each Read overload loops over field headers
 * until ReadFieldHeader returns 0, creates its target lazily on the first field, merges values
 * into an instance passed in, and routes unmatched field numbers into extension data. TPlayer ties
 * the set together: its Write and Read call the overloads for each of its child messages.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;

using sylefen;

	public sealed partial class SyleFenSerializer : TypeModel
	{
		/// <summary>
		/// Merges a TPet message into a, or into a new instance when a is null; fields 1 to 7 map
		/// to master (Int64), unitID, name, closenessLevel, createdAt, state and nameColor. Fields
		/// absent from the stream keep whatever value a already had. The method never returns null:
		/// for an empty message the loop ends at once and the fallback below supplies an instance.
		/// </summary>
		private static TPet Read(TPet a, ProtoReader b)
		{
			int c;
			// ReadFieldHeader yields 0 at the end of the stream or of the enclosing sub-item,
			// which ends the loop; any positive value is the field number of the next field.
			while ((c = b.ReadFieldHeader()) > 0)
			{
				string d;
				long e;
				if (c != 1)
				{
					if (c != 2)
					{
						if (c != 3)
						{
							if (c != 4)
							{
								if (c != 5)
								{
									if (c != 6)
									{
										if (c != 7)
										{
											// No known field number matched, so the field is kept
											// as extension data on the instance; it can then be
											// written back by AppendExtensionData on output
											// instead of being dropped.
											if (a == null)
											{
												sylefen.TPet j;
												// Each branch creates the instance only when the
												// first field arrives, and hands it to the reader
												// via NoteObject before any value lands on it.
												ProtoReader.NoteObject((object)(j = new sylefen.TPet()), b);
												a = j;
											}

											b.AppendExtensionData((IExtensible)a);
										}
										else
										{
											if (a == null)
											{
												sylefen.TPet j;
												ProtoReader.NoteObject((object)(j = new sylefen.TPet()), b);
												a = j;
											}

											// The int is widened to long and narrowed back, so the
											// stored value equals what ReadInt32 returned; for
											// example 5 stays 5 and -1 stays -1.
											e = (long)b.ReadInt32();
											a.nameColor = (int)e;
										}
									}
									else
									{
										if (a == null)
										{
											sylefen.TPet j;
											ProtoReader.NoteObject((object)(j = new sylefen.TPet()), b);
											a = j;
										}

										e = (long)b.ReadInt32();
										a.state = (int)e;
									}
								}
								else
								{
									if (a == null)
									{
										sylefen.TPet j;
										ProtoReader.NoteObject((object)(j = new sylefen.TPet()), b);
										a = j;
									}

									d = b.ReadString();

									// A null result leaves the existing createdAt untouched rather
									// than clearing it.
									if (d != null)
									{
										a.createdAt = d;
									}
								}
							}
							else
							{
								if (a == null)
								{
									sylefen.TPet j;
									ProtoReader.NoteObject((object)(j = new sylefen.TPet()), b);
									a = j;
								}

								e = (long)b.ReadInt32();
								a.closenessLevel = (int)e;
							}
						}
						else
						{
							if (a == null)
							{
								sylefen.TPet j;
								ProtoReader.NoteObject((object)(j = new sylefen.TPet()), b);
								a = j;
							}

							d = b.ReadString();

							if (d != null)
							{
								a.name = d;
							}
						}
					}
					else
					{
						if (a == null)
						{
							sylefen.TPet j;
							ProtoReader.NoteObject((object)(j = new sylefen.TPet()), b);
							a = j;
						}

						e = (long)b.ReadInt32();
						a.unitID = (int)e;
					}
				}
				else
				{
					if (a == null)
					{
						sylefen.TPet i;
						ProtoReader.NoteObject((object)(i = new sylefen.TPet()), b);
						a = i;
					}

					// master is the only 64-bit field here; reading it with ReadInt64 keeps values
					// beyond the int range, such as 5000000000, intact.
					e = b.ReadInt64();
					a.master = e;
				}
			}

			// Reached as null only when the message had no fields at all, so callers get a usable
			// object even from zero bytes.
			if (a == null)
			{
				sylefen.TPet f;
				ProtoReader.NoteObject((object)(f = new sylefen.TPet()), b);
				a = f;
			}

			return a;
		}

		/// <summary>
		/// Writes a TPlayer as field 1 (id) followed by fields 2 to 9, each a nested message; a
		/// must not be null, since GetType is called on it first. Child objects that are null are
		/// omitted entirely. For example, a player with id 0 and only game set produces just the
		/// field 4 header and its length-prefixed body.
		/// </summary>
		private static void Write(TPlayer a, ProtoWriter b)
		{
			// Only the exact TPlayer type is accepted; an instance of a derived class makes
			// ThrowUnexpectedSubtype throw rather than silently losing the subclass's data.
			if (((object)a).GetType() != typeof(TPlayer))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(TPlayer), ((object)a).GetType());
			}

			long e;
			// A zero id is not written, so when the bytes are read back into an existing object
			// with a non-zero id, that older id survives the merge.
			if ((e = a.id) != 0L)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
				ProtoWriter.WriteInt64(e, b);
			}

			// One SubItemToken is reused for every child because each StartSubItem is closed by
			// its EndSubItem before the next child begins.
			SubItemToken c;

			TPlayerPublic c1;
			if ((c1 = a.@public) != null)
			{
				// WireType.String marks the child as length-delimited; StartSubItem opens the
				// region and EndSubItem closes it, so the length prefix covers exactly the bytes
				// the nested Write produced. Swapping or skipping either call would corrupt the
				// framing of every later field.
				ProtoWriter.WriteFieldHeader(2, WireType.String, b);
				c = ProtoWriter.StartSubItem(c1, b);
				Write(c1, b);
				ProtoWriter.EndSubItem(c, b);
			}

			TPlayerPrivate c2;
			if ((c2 = a.@private) != null)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.String, b);
				c = ProtoWriter.StartSubItem(c2, b);
				Write(c2, b);
				ProtoWriter.EndSubItem(c, b);
			}

			TPlayerGame c3;
			if ((c3 = a.game) != null)
			{
				ProtoWriter.WriteFieldHeader(4, WireType.String, b);
				c = ProtoWriter.StartSubItem(c3, b);
				Write(c3, b);
				ProtoWriter.EndSubItem(c, b);
			}

			TPlayerGameResult c4;
			if ((c4 = a.gameResult) != null)
			{
				ProtoWriter.WriteFieldHeader(5, WireType.String, b);
				c = ProtoWriter.StartSubItem(c4, b);
				Write(c4, b);
				ProtoWriter.EndSubItem(c, b);
			}

			TPlayerDetailInfo c5;
			if ((c5 = a.detailInfo) != null)
			{
				ProtoWriter.WriteFieldHeader(6, WireType.String, b);
				c = ProtoWriter.StartSubItem(c5, b);
				Write(c5, b);
				ProtoWriter.EndSubItem(c, b);
			}

			TPlayerClan c6;
			if ((c6 = a.clan) != null)
			{
				ProtoWriter.WriteFieldHeader(7, WireType.String, b);
				c = ProtoWriter.StartSubItem(c6, b);
				Write(c6, b);
				ProtoWriter.EndSubItem(c, b);
			}

			TPlayerFriend c7;
			if ((c7 = a.friend) != null)
			{
				ProtoWriter.WriteFieldHeader(8, WireType.String, b);
				c = ProtoWriter.StartSubItem(c7, b);
				Write(c7, b);
				ProtoWriter.EndSubItem(c, b);
			}

			TPlayerRPG c8;
			if ((c8 = a.rpg) != null)
			{
				ProtoWriter.WriteFieldHeader(9, WireType.String, b);
				c = ProtoWriter.StartSubItem(c8, b);
				Write(c8, b);
				ProtoWriter.EndSubItem(c, b);
			}

			// Extension data captured during an earlier Read is appended last, after all known
			// fields, so unrecognised fields survive a read-write round trip.
			ProtoWriter.AppendExtensionData((IExtensible)a, b);
		}

		/// <summary>
		/// Merges a TPlayer message into a, creating it on the first field when a is null. Field 1
		/// is read as a 64-bit id. Fields 2 to 9 are nested messages, each read by passing the
		/// current child object to its own Read overload, so a child that already exists is merged
		/// into rather than replaced.
		/// </summary>
		private static TPlayer Read(TPlayer a, ProtoReader b)
		{
			int c;
			while ((c = b.ReadFieldHeader()) > 0)
			{
				SubItemToken d;
				if (c != 1)
				{
					if (c != 2)
					{
						if (c != 3)
						{
							if (c != 4)
							{
								if (c != 5)
								{
									if (c != 6)
									{
										if (c != 7)
										{
											if (c != 8)
											{
												if (c != 9)
												{
													// Field numbers outside 1 to 9, for example 10, land
													// here and are preserved as extension data on the
													// player.
													if (a == null)
													{
														sylefen.TPlayer l;
														ProtoReader.NoteObject((object)(l = new sylefen.TPlayer()), b);
														a = l;
													}

													b.AppendExtensionData((IExtensible)a);
												}
												else
												{
													if (a == null)
													{
														sylefen.TPlayer l;
														ProtoReader.NoteObject((object)(l = new sylefen.TPlayer()), b);
														a = l;
													}

													// The player and its current rpg child are captured
													// before the sub-item opens; the TPlayerRPG Read
													// overload receives that child, and its result is
													// assigned back.
													sylefen.TPlayer j = a;
													sylefen.TPlayerRPG rpg = a.rpg;
													// StartSubItem limits the reader to the
													// length-prefixed child bytes, so the nested Read's
													// loop stops at the child's end. EndSubItem then
													// restores the outer limit, and the two calls must
													// stay paired around the nested Read.
													d = ProtoReader.StartSubItem(b);
													TPlayerRPG k10 = Read(rpg, b);
													ProtoReader.EndSubItem(d, b);
													if (k10 != null)
													{
														j.rpg = k10;
													}
												}
											}
											else
											{
												if (a == null)
												{
													sylefen.TPlayer l2;
													ProtoReader.NoteObject((object)(l2 = new sylefen.TPlayer()), b);
													a = l2;
												}

												TPlayer j2 = a;
												TPlayerFriend friend = a.friend;
												d = ProtoReader.StartSubItem(b);
												TPlayerFriend k9 = Read(friend, b);
												ProtoReader.EndSubItem(d, b);
												// Read(TPlayerFriend) always returns an instance, so
												// friend is set here every time; when a.friend
												// already existed, the returned object is that same
												// instance after merging.
												if (k9 != null)
												{
													j2.friend = k9;
												}
											}
										}
										else
										{
											if (a == null)
											{
												sylefen.TPlayer l3;
												ProtoReader.NoteObject((object)(l3 = new sylefen.TPlayer()), b);
												a = l3;
											}

											TPlayer e = a;
											TPlayerClan clan = a.clan;
											d = ProtoReader.StartSubItem(b);
											TPlayerClan f2 = Read(clan, b);
											ProtoReader.EndSubItem(d, b);
											if (f2 != null)
											{
												e.clan = f2;
											}
										}
									}
									else
									{
										if (a == null)
										{
											sylefen.TPlayer l4;
											ProtoReader.NoteObject((object)(l4 = new sylefen.TPlayer()), b);
											a = l4;
										}

										TPlayer e = a;
										TPlayerDetailInfo detailInfo = a.detailInfo;
										d = ProtoReader.StartSubItem(b);
										TPlayerDetailInfo f2 = Read(detailInfo, b);
										ProtoReader.EndSubItem(d, b);
										if (f2 != null)
										{
											e.detailInfo = f2;
										}
									}
								}
								else
								{
									if (a == null)
									{
										sylefen.TPlayer l5;
										ProtoReader.NoteObject((object)(l5 = new sylefen.TPlayer()), b);
										a = l5;
									}

									TPlayer j3 = a;
									TPlayerGameResult gameResult = a.gameResult;
									d = ProtoReader.StartSubItem(b);
									TPlayerGameResult f4 = Read(gameResult, b);
									ProtoReader.EndSubItem(d, b);
									if (f4 != null)
									{
										j3.gameResult = f4;
									}
								}
							}
							else
							{
								if (a == null)
								{
									sylefen.TPlayer l6;
									ProtoReader.NoteObject((object)(l6 = new sylefen.TPlayer()), b);
									a = l6;
								}

								TPlayer j3 = a;
								TPlayerGame gameAttr = a.game;
								d = ProtoReader.StartSubItem(b);
								TPlayerGame f4 = Read(gameAttr, b);
								ProtoReader.EndSubItem(d, b);
								if (f4 != null)
								{
									j3.game = f4;
								}
							}
						}
						else
						{
							if (a == null)
							{
								sylefen.TPlayer l7;
								ProtoReader.NoteObject((object)(l7 = new sylefen.TPlayer()), b);
								a = l7;
							}

							TPlayer j4 = a;
							// @public and @private are escaped member names for C# keywords;
							// fields 2 and 3 read into them like any other child.
							TPlayerPrivate privateAttr = a.@private;
							d = ProtoReader.StartSubItem(b);
							TPlayerPrivate f5 = Read(privateAttr, b);
							ProtoReader.EndSubItem(d, b);
							if (f5 != null)
							{
								j4.@private = f5;
							}
						}
					}
					else
					{
						if (a == null)
						{
							sylefen.TPlayer l8;
							ProtoReader.NoteObject((object)(l8 = new sylefen.TPlayer()), b);
							a = l8;
						}

						TPlayer j5 = a;
						TPlayerPublic publicAttr = a.@public;
						d = ProtoReader.StartSubItem(b);
						TPlayerPublic f6 = Read(publicAttr, b);
						ProtoReader.EndSubItem(d, b);
						if (f6 != null)
						{
							j5.@public = f6;
						}
					}
				}
				else
				{
					if (a == null)
					{
						sylefen.TPlayer e;
						ProtoReader.NoteObject((object)(e = new sylefen.TPlayer()), b);
						a = e;
					}

					// ReadInt64 matches the WriteInt64 used for id in the writer, keeping the full
					// 64-bit range.
					long id = b.ReadInt64();
					a.id = id;
				}
			}

			// An empty player message still yields a new TPlayer, so callers never see null.
			if (a == null)
			{
				sylefen.TPlayer l9;
				ProtoReader.NoteObject((object)(l9 = new sylefen.TPlayer()), b);
				a = l9;
			}

			return a;
		}

		/// <summary>
		/// Writes the clan's depositGameMoney, role and depositScore as fields 1 to 3, each as a
		/// varint and only when non-zero. A clan with all three at zero and no extension data
		/// produces no bytes, which the TPlayer writer still frames as an empty sub-item.
		/// </summary>
		private static void Write(TPlayerClan a, ProtoWriter b)
		{
			if (((object)a).GetType() != typeof(TPlayerClan))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(TPlayerClan), ((object)a).GetType());
			}

			int c;
			// Negative values are written too, since only zero is skipped; under standard protobuf
			// varint encoding a negative int32 such as -1 takes ten bytes.
			if ((c = a.depositGameMoney) != 0)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
				ProtoWriter.WriteInt32(c, b);
			}

			int c2;
			if ((c2 = a.role) != 0)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
				ProtoWriter.WriteInt32(c2, b);
			}

			int c3;
			if ((c3 = a.depositScore) != 0)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
				ProtoWriter.WriteInt32(c3, b);
			}

			ProtoWriter.AppendExtensionData((IExtensible)a, b);
		}

		/// <summary>
		/// Mirrors the clan writer: field 1 goes to depositGameMoney, 2 to role, 3 to depositScore,
		/// and anything else into extension data. It is called with the player's existing clan, so
		/// values absent from the stream keep their previous settings.
		/// </summary>
		private static TPlayerClan Read(TPlayerClan a, ProtoReader b)
		{
			int c;
			while ((c = b.ReadFieldHeader()) > 0)
			{
				if (c != 1)
				{
					if (c != 2)
					{
						if (c != 3)
						{
							if (a == null)
							{
								sylefen.TPlayerClan e;
								ProtoReader.NoteObject((object)(e = new sylefen.TPlayerClan()), b);
								a = e;
							}

							b.AppendExtensionData((IExtensible)a);
						}
						else
						{
							if (a == null)
							{
								sylefen.TPlayerClan e;
								ProtoReader.NoteObject((object)(e = new sylefen.TPlayerClan()), b);
								a = e;
							}

							long e2 = (long)b.ReadInt32();
							a.depositScore = (int)e2;
						}
					}
					else
					{
						if (a == null)
						{
							sylefen.TPlayerClan e;
							ProtoReader.NoteObject((object)(e = new sylefen.TPlayerClan()), b);
							a = e;
						}

						long e3 = (long)b.ReadInt32();
						a.role = (int)e3;
					}
				}
				else
				{
					if (a == null)
					{
						sylefen.TPlayerClan e;
						ProtoReader.NoteObject((object)(e = new sylefen.TPlayerClan()), b);
						a = e;
					}

					long e4 = (long)b.ReadInt32();
					a.depositGameMoney = (int)e4;
				}
			}

			if (a == null)
			{
				sylefen.TPlayerClan d;
				ProtoReader.NoteObject((object)(d = new sylefen.TPlayerClan()), b);
				a = d;
			}

			return a;
		}

		/// <summary>
		/// Emits oniKill, humanKill, survival, rank and ladderRank as varint fields 1 to 5 and
		/// comment as length-delimited field 6, each only when it is not at its default.
		/// </summary>
		private static void Write(TPlayerDetailInfo a, ProtoWriter b)
		{
			if (((object)a).GetType() != typeof(TPlayerDetailInfo))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(TPlayerDetailInfo), ((object)a).GetType());
			}

			int c;
			if ((c = a.oniKill) != 0)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
				ProtoWriter.WriteInt32(c, b);
			}

			int c2;
			if ((c2 = a.humanKill) != 0)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
				ProtoWriter.WriteInt32(c2, b);
			}

			int c3;
			if ((c3 = a.survival) != 0)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
				ProtoWriter.WriteInt32(c3, b);
			}

			int c4;
			if ((c4 = a.rank) != 0)
			{
				ProtoWriter.WriteFieldHeader(4, WireType.Variant, b);
				ProtoWriter.WriteInt32(c4, b);
			}

			int c5;
			if ((c5 = a.ladderRank) != 0)
			{
				ProtoWriter.WriteFieldHeader(5, WireType.Variant, b);
				ProtoWriter.WriteInt32(c5, b);
			}

			string c6;
			// Both null and an empty comment are skipped, so reading back cannot tell them apart;
			// an existing object keeps its earlier comment in either case.
			if ((c6 = a.comment) != null && c6 != "")
			{
				ProtoWriter.WriteFieldHeader(6, WireType.String, b);
				ProtoWriter.WriteString(c6, b);
			}

			ProtoWriter.AppendExtensionData((IExtensible)a, b);
		}

		/// <summary>
		/// Reads fields 1 to 6 back into the same members the writer uses. Field 6 is a string and
		/// is stored only when ReadString returns non-null, while all the others are 32-bit
		/// varints.
		/// </summary>
		private static TPlayerDetailInfo Read(TPlayerDetailInfo a, ProtoReader b)
		{
			int c;
			while ((c = b.ReadFieldHeader()) > 0)
			{
				if (c != 1)
				{
					if (c != 2)
					{
						if (c != 3)
						{
							if (c != 4)
							{
								if (c != 5)
								{
									if (c != 6)
									{
										if (a == null)
										{
											sylefen.TPlayerDetailInfo g;
											ProtoReader.NoteObject((object)(g = new sylefen.TPlayerDetailInfo()), b);
											a = g;
										}

										b.AppendExtensionData((IExtensible)a);
									}
									else
									{
										if (a == null)
										{
											sylefen.TPlayerDetailInfo g;
											ProtoReader.NoteObject((object)(g = new sylefen.TPlayerDetailInfo()), b);
											a = g;
										}

										string g2 = b.ReadString();
										if (g2 != null)
										{
											a.comment = g2;
										}
									}
								}
								else
								{
									if (a == null)
									{
										sylefen.TPlayerDetailInfo g;
										ProtoReader.NoteObject((object)(g = new sylefen.TPlayerDetailInfo()), b);
										a = g;
									}

									long g3 = (long)b.ReadInt32();
									a.ladderRank = (int)g3;
								}
							}
							else
							{
								if (a == null)
								{
									sylefen.TPlayerDetailInfo g;
									ProtoReader.NoteObject((object)(g = new sylefen.TPlayerDetailInfo()), b);
									a = g;
								}

								long g4 = (long)b.ReadInt32();
								a.rank = (int)g4;
							}
						}
						else
						{
							if (a == null)
							{
								sylefen.TPlayerDetailInfo g;
								ProtoReader.NoteObject((object)(g = new sylefen.TPlayerDetailInfo()), b);
								a = g;
							}

							long g5 = (long)b.ReadInt32();
							a.survival = (int)g5;
						}
					}
					else
					{
						if (a == null)
						{
							sylefen.TPlayerDetailInfo g;
							ProtoReader.NoteObject((object)(g = new sylefen.TPlayerDetailInfo()), b);
							a = g;
						}

						long g6 = (long)b.ReadInt32();
						a.humanKill = (int)g6;
					}
				}
				else
				{
					if (a == null)
					{
						sylefen.TPlayerDetailInfo g;
						ProtoReader.NoteObject((object)(g = new sylefen.TPlayerDetailInfo()), b);
						a = g;
					}

					long g7 = (long)b.ReadInt32();
					a.oniKill = (int)g7;
				}
			}

			if (a == null)
			{
				sylefen.TPlayerDetailInfo f;
				ProtoReader.NoteObject((object)(f = new sylefen.TPlayerDetailInfo()), b);
				a = f;
			}

			return a;
		}

		/// <summary>
		/// Writes biFriend as field 1 only when true and coupleName as field 2 only when non-empty.
		/// A friend record with false and an empty name therefore writes only its extension data,
		/// if any.
		/// </summary>
		private static void Write(TPlayerFriend a, ProtoWriter b)
		{
			if (((object)a).GetType() != typeof(TPlayerFriend))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(TPlayerFriend), ((object)a).GetType());
			}

			bool c;
			// false is the default and is skipped, so after a read into an existing object whose
			// biFriend is true, that true survives even if the writer held false.
			if ((c = a.biFriend))
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
				ProtoWriter.WriteBoolean(c, b);
			}

			string c2;
			if ((c2 = a.coupleName) != null && c2 != "")
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, b);
				ProtoWriter.WriteString(c2, b);
			}

			ProtoWriter.AppendExtensionData((IExtensible)a, b);
		}

		/// <summary>
		/// Reads field 1 as a boolean into biFriend and field 2 as a string into coupleName; any
		/// other field becomes extension data.
		/// </summary>
		private static TPlayerFriend Read(TPlayerFriend a, ProtoReader b)
		{
			int c;
			while ((c = b.ReadFieldHeader()) > 0)
			{
				if (c != 1)
				{
					if (c != 2)
					{
						if (a == null)
						{
							sylefen.TPlayerFriend e;
							ProtoReader.NoteObject((object)(e = new sylefen.TPlayerFriend()), b);
							a = e;
						}

						b.AppendExtensionData((IExtensible)a);
					}
					else
					{
						if (a == null)
						{
							sylefen.TPlayerFriend e;
							ProtoReader.NoteObject((object)(e = new sylefen.TPlayerFriend()), b);
							a = e;
						}

						string e2 = b.ReadString();
						if (e2 != null)
						{
							a.coupleName = e2;
						}
					}
				}
				else
				{
					if (a == null)
					{
						sylefen.TPlayerFriend e;
						ProtoReader.NoteObject((object)(e = new sylefen.TPlayerFriend()), b);
						a = e;
					}

					// The boolean is turned into 1 or 0 and compared back to 0, so biFriend ends
					// up exactly the value ReadBoolean returned.
					long e3 = (long)(b.ReadBoolean() ? 1 : 0);
					a.biFriend = (e3 != 0L);
				}
			}

			if (a == null)
			{
				sylefen.TPlayerFriend d;
				ProtoReader.NoteObject((object)(d = new sylefen.TPlayerFriend()), b);
				a = d;
			}

			return a;
		}

		/// <summary>
		/// Writes team, dead, oniKill, humanKill, survival, ping, role, deathCount and score as
		/// varint fields 1 to 9. Field 2 is a boolean written only when dead is true; every other
		/// field is skipped at zero.
		/// </summary>
		private static void Write(TPlayerGame a, ProtoWriter b)
		{
			if (((object)a).GetType() != typeof(TPlayerGame))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(TPlayerGame), ((object)a).GetType());
			}

			int c;
			if ((c = a.team) != 0)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
				ProtoWriter.WriteInt32(c, b);
			}

			bool num;
			if ((num = a.dead))
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
				ProtoWriter.WriteBoolean(num, b);
			}

			int c2;
			if ((c2 = a.oniKill) != 0)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
				ProtoWriter.WriteInt32(c2, b);
			}

			int c3;
			if ((c3 = a.humanKill) != 0)
			{
				ProtoWriter.WriteFieldHeader(4, WireType.Variant, b);
				ProtoWriter.WriteInt32(c3, b);
			}

			int c4;
			if ((c4 = a.survival) != 0)
			{
				ProtoWriter.WriteFieldHeader(5, WireType.Variant, b);
				ProtoWriter.WriteInt32(c4, b);
			}

			int c5;
			if ((c5 = a.ping) != 0)
			{
				ProtoWriter.WriteFieldHeader(6, WireType.Variant, b);
				ProtoWriter.WriteInt32(c5, b);
			}

			int c6;
			if ((c6 = a.role) != 0)
			{
				ProtoWriter.WriteFieldHeader(7, WireType.Variant, b);
				ProtoWriter.WriteInt32(c6, b);
			}

			int c7;
			if ((c7 = a.deathCount) != 0)
			{
				ProtoWriter.WriteFieldHeader(8, WireType.Variant, b);
				ProtoWriter.WriteInt32(c7, b);
			}

			int c8;
			if ((c8 = a.score) != 0)
			{
				ProtoWriter.WriteFieldHeader(9, WireType.Variant, b);
				ProtoWriter.WriteInt32(c8, b);
			}

			ProtoWriter.AppendExtensionData((IExtensible)a, b);
		}

		/// <summary>
		/// Reads fields 1 to 9 into the members the writer uses, field 2 as a boolean and the rest
		/// as 32-bit ints. The TPlayer reader passes the player's current game object, so a player
		/// whose team was 3 keeps team 3 when the incoming message omits field 1.
		/// </summary>
		private static TPlayerGame Read(TPlayerGame a, ProtoReader b)
		{
			int c;
			while ((c = b.ReadFieldHeader()) > 0)
			{
				if (c != 1)
				{
					if (c != 2)
					{
						if (c != 3)
						{
							if (c != 4)
							{
								if (c != 5)
								{
									if (c != 6)
									{
										if (c != 7)
										{
											if (c != 8)
											{
												if (c != 9)
												{
													if (a == null)
													{
														sylefen.TPlayerGame k;
														ProtoReader.NoteObject((object)(k = new sylefen.TPlayerGame()), b);
														a = k;
													}

													b.AppendExtensionData((IExtensible)a);
												}
												else
												{
													if (a == null)
													{
														sylefen.TPlayerGame k;
														ProtoReader.NoteObject((object)(k = new sylefen.TPlayerGame()), b);
														a = k;
													}

													long k2 = (long)b.ReadInt32();
													a.score = (int)k2;
												}
											}
											else
											{
												if (a == null)
												{
													sylefen.TPlayerGame k;
													ProtoReader.NoteObject((object)(k = new sylefen.TPlayerGame()), b);
													a = k;
												}

												long k3 = (long)b.ReadInt32();
												a.deathCount = (int)k3;
											}
										}
										else
										{
											if (a == null)
											{
												sylefen.TPlayerGame k;
												ProtoReader.NoteObject((object)(k = new sylefen.TPlayerGame()), b);
												a = k;
											}

											long k4 = (long)b.ReadInt32();
											a.role = (int)k4;
										}
									}
									else
									{
										if (a == null)
										{
											sylefen.TPlayerGame k;
											ProtoReader.NoteObject((object)(k = new sylefen.TPlayerGame()), b);
											a = k;
										}

										long k5 = (long)b.ReadInt32();
										a.ping = (int)k5;
									}
								}
								else
								{
									if (a == null)
									{
										sylefen.TPlayerGame k;
										ProtoReader.NoteObject((object)(k = new sylefen.TPlayerGame()), b);
										a = k;
									}

									long k6 = (long)b.ReadInt32();
									a.survival = (int)k6;
								}
							}
							else
							{
								if (a == null)
								{
									sylefen.TPlayerGame k;
									ProtoReader.NoteObject((object)(k = new sylefen.TPlayerGame()), b);
									a = k;
								}

								long k7 = (long)b.ReadInt32();
								a.humanKill = (int)k7;
							}
						}
						else
						{
							if (a == null)
							{
								sylefen.TPlayerGame k;
								ProtoReader.NoteObject((object)(k = new sylefen.TPlayerGame()), b);
								a = k;
							}

							long k8 = (long)b.ReadInt32();
							a.oniKill = (int)k8;
						}
					}
					else
					{
						if (a == null)
						{
							sylefen.TPlayerGame k;
							ProtoReader.NoteObject((object)(k = new sylefen.TPlayerGame()), b);
							a = k;
						}

						long k9 = (long)(b.ReadBoolean() ? 1 : 0);
						a.dead = (k9 != 0L);
					}
				}
				else
				{
					if (a == null)
					{
						sylefen.TPlayerGame k;
						ProtoReader.NoteObject((object)(k = new sylefen.TPlayerGame()), b);
						a = k;
					}

					long k10 = (long)b.ReadInt32();
					a.team = (int)k10;
				}
			}

			if (a == null)
			{
				sylefen.TPlayerGame j;
				ProtoReader.NoteObject((object)(j = new sylefen.TPlayerGame()), b);
				a = j;
			}

			return a;
		}

		/// <summary>
		/// Writes exp, gold, rank and ladderScore as varint fields 1 to 4, skipping each that is
		/// zero. For exp 120, gold 0, rank 2 and ladderScore 0, only fields 1 and 3 appear on the
		/// wire.
		/// </summary>
		private static void Write(TPlayerGameResult a, ProtoWriter b)
		{
			if (((object)a).GetType() != typeof(TPlayerGameResult))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(TPlayerGameResult), ((object)a).GetType());
			}

			int c;
			if ((c = a.exp) != 0)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
				ProtoWriter.WriteInt32(c, b);
			}

			int c2;
			if ((c2 = a.gold) != 0)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
				ProtoWriter.WriteInt32(c2, b);
			}

			int c3;
			if ((c3 = a.rank) != 0)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
				ProtoWriter.WriteInt32(c3, b);
			}

			int c4;
			if ((c4 = a.ladderScore) != 0)
			{
				ProtoWriter.WriteFieldHeader(4, WireType.Variant, b);
				ProtoWriter.WriteInt32(c4, b);
			}

			ProtoWriter.AppendExtensionData((IExtensible)a, b);
		}

		/// <summary>
		/// Reads fields 1 to 4 back into exp, gold, rank and ladderScore and sends any other field
		/// number to extension data. It returns an instance even for an empty sub-item.
		/// </summary>
		private static TPlayerGameResult Read(TPlayerGameResult a, ProtoReader b)
		{
			int c;
			while ((c = b.ReadFieldHeader()) > 0)
			{
				if (c != 1)
				{
					if (c != 2)
					{
						if (c != 3)
						{
							if (c != 4)
							{
								if (a == null)
								{
									sylefen.TPlayerGameResult e;
									ProtoReader.NoteObject((object)(e = new sylefen.TPlayerGameResult()), b);
									a = e;
								}

								b.AppendExtensionData((IExtensible)a);
							}
							else
							{
								if (a == null)
								{
									sylefen.TPlayerGameResult e;
									ProtoReader.NoteObject((object)(e = new sylefen.TPlayerGameResult()), b);
									a = e;
								}

								long e2 = (long)b.ReadInt32();
								a.ladderScore = (int)e2;
							}
						}
						else
						{
							if (a == null)
							{
								sylefen.TPlayerGameResult e;
								ProtoReader.NoteObject((object)(e = new sylefen.TPlayerGameResult()), b);
								a = e;
							}

							long e3 = (long)b.ReadInt32();
							a.rank = (int)e3;
						}
					}
					else
					{
						if (a == null)
						{
							sylefen.TPlayerGameResult e;
							ProtoReader.NoteObject((object)(e = new sylefen.TPlayerGameResult()), b);
							a = e;
						}

						long e4 = (long)b.ReadInt32();
						a.gold = (int)e4;
					}
				}
				else
				{
					if (a == null)
					{
						sylefen.TPlayerGameResult e;
						ProtoReader.NoteObject((object)(e = new sylefen.TPlayerGameResult()), b);
						a = e;
					}

					long e5 = (long)b.ReadInt32();
					a.exp = (int)e5;
				}
			}

			// a is still null here only when the game-result message had no fields; the fresh
			// object is registered with the reader like those made inside the loop.
			if (a == null)
			{
				sylefen.TPlayerGameResult d;
				ProtoReader.NoteObject((object)(d = new sylefen.TPlayerGameResult()), b);
				a = d;
			}

			return a;
		}
	}
