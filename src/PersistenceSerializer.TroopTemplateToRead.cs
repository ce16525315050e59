/*
 * Rebuilds a TroopTemplateTo from a protobuf stream with protobuf-net's ProtoReader, as part of
 * the PersistenceSerializer type model. A single loop reads field headers until the reader reports
 * the end of the message, and a chain of field-number tests sends each field to the member it
 * fills. Field 1 is a nested EntityTemplateTo that goes back through the
 * PersistenceSerializer.Read overload for that type. Fields 2 to 71 are scalars or strings, and
 * any other number is kept as extension data. The target is created lazily and registered with the
 * reader the first time it is needed, so the method can either fill a caller's instance or build a
 * new one.
 */
using com.torvinex.panda.proto;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class PersistenceSerializer : TypeModel
{
	/// <summary>
	/// Reads one TroopTemplateTo message from source, merging into obj when the caller passes an
	/// existing instance. Fields missing from the stream keep whatever value obj already had, and
	/// fields that appear more than once are applied in order, so the last scalar or string wins.
	/// The method always returns an object: if obj was null and the message has no fields at all,
	/// an empty instance is created after the loop and returned.
	/// </summary>
	private static TroopTemplateTo Read(TroopTemplateTo obj, ProtoReader source)
	{
		// Holds the field number of the current header; ReadFieldHeader also records the wire type
		// on the reader, and the following Read call relies on it.
		int num;
		// ReadFieldHeader returns 0 at the end of the message or sub-item, which stops the loop,
		// so each pass handles exactly one field and its value.
		while ((num = source.ReadFieldHeader()) > 0)
		{
			// The nested tests pick one branch per field number, from 1 at the outside to 71
			// deepest inside. The order of fields in the stream doesn't matter, because each
			// header goes through the chain on its own; a header numbered 40, for example, fails
			// the tests for 1 to 39 and matches in the else of the num != 40 test.
			if (num != 1)
			{
				if (num != 2)
				{
					if (num != 3)
					{
						if (num != 4)
						{
							if (num != 5)
							{
								if (num != 6)
								{
									if (num != 7)
									{
										if (num != 8)
										{
											if (num != 9)
											{
												if (num != 10)
												{
													if (num != 11)
													{
														if (num != 12)
														{
															if (num != 13)
															{
																if (num != 14)
																{
																	if (num != 15)
																	{
																		if (num != 16)
																		{
																			if (num != 17)
																			{
																				if (num != 18)
																				{
																					if (num != 19)
																					{
																						if (num != 20)
																						{
																							if (num != 21)
																							{
																								if (num != 22)
																								{
																									if (num != 23)
																									{
																										if (num != 24)
																										{
																											if (num != 25)
																											{
																												if (num != 26)
																												{
																													if (num != 27)
																													{
																														if (num != 28)
																														{
																															if (num != 29)
																															{
																																if (num != 30)
																																{
																																	if (num != 31)
																																	{
																																		if (num != 32)
																																		{
																																			if (num != 33)
																																			{
																																				if (num != 34)
																																				{
																																					if (num != 35)
																																					{
																																						if (num != 36)
																																						{
																																							if (num != 37)
																																							{
																																								if (num != 38)
																																								{
																																									if (num != 39)
																																									{
																																										if (num != 40)
																																										{
																																											if (num != 41)
																																											{
																																												if (num != 42)
																																												{
																																													if (num != 43)
																																													{
																																														if (num != 44)
																																														{
																																															if (num != 45)
																																															{
																																																if (num != 46)
																																																{
																																																	if (num != 47)
																																																	{
																																																		if (num != 48)
																																																		{
																																																			if (num != 49)
																																																			{
																																																				if (num != 50)
																																																				{
																																																					if (num != 51)
																																																					{
																																																						if (num != 52)
																																																						{
																																																							if (num != 53)
																																																							{
																																																								if (num != 54)
																																																								{
																																																									if (num != 55)
																																																									{
																																																										if (num != 56)
																																																										{
																																																											if (num != 57)
																																																											{
																																																												if (num != 58)
																																																												{
																																																													if (num != 59)
																																																													{
																																																														if (num != 60)
																																																														{
																																																															if (num != 61)
																																																															{
																																																																if (num != 62)
																																																																{
																																																																	if (num != 63)
																																																																	{
																																																																		if (num != 64)
																																																																		{
																																																																			if (num != 65)
																																																																			{
																																																																				if (num != 66)
																																																																				{
																																																																					if (num != 67)
																																																																					{
																																																																						if (num != 68)
																																																																						{
																																																																							if (num != 69)
																																																																							{
																																																																								if (num != 70)
																																																																								{
																																																																									if (num != 71)
																																																																									{
																																																																										// Reached only for field numbers outside 1 to 71.
																																																																										// The instance still has to exist first, because the
																																																																										// unread data is stored on the object itself.
																																																																										if (obj == null)
																																																																										{
																																																																											// Every branch repeats this lazy creation, so
																																																																											// whichever field comes first creates the object and
																																																																											// all later fields reuse it.
																																																																											obj = new TroopTemplateTo();
																																																																											// Registers the new instance with the reader right
																																																																											// after creating it, which lets protobuf-net's
																																																																											// reference tracking find this object while the rest
																																																																											// of the message is read.
																																																																											ProtoReader.NoteObject(obj, source);
																																																																										}
																																																																										// Copies the raw bytes of the unrecognised field
																																																																										// onto obj as extension data instead of dropping
																																																																										// them, so the field survives if the object is
																																																																										// written out again.
																																																																										source.AppendExtensionData(obj);
																																																																									}
																																																																									else
																																																																									{
																																																																										// Field 71 branch, the last known number in the
																																																																										// chain.
																																																																										if (obj == null)
																																																																										{
																																																																											obj = new TroopTemplateTo();
																																																																											ProtoReader.NoteObject(obj, source);
																																																																										}
																																																																										// Field 71: numberOfProjectiles is read as a 32-bit
																																																																										// integer; a repeated field 71 overwrites the
																																																																										// earlier value.
																																																																										obj.numberOfProjectiles = source.ReadInt32();
																																																																									}
																																																																								}
																																																																								else
																																																																								{
																																																																									// Field 70 branch.
																																																																									if (obj == null)
																																																																									{
																																																																										obj = new TroopTemplateTo();
																																																																										ProtoReader.NoteObject(obj, source);
																																																																									}
																																																																									// Copies obj into a local before the read; all
																																																																									// string branches below follow the same pattern of
																																																																									// creating the object, reading the string and
																																																																									// assigning it only when it is not null.
																																																																									TroopTemplateTo target = obj;
																																																																									// Field 70: reads the string value of the field.
																																																																									string text = source.ReadString();
																																																																									// A null result leaves attackFxOnEnemy as it was, so
																																																																									// a field read as null never clears a value the
																																																																									// caller passed in.
																																																																									if (text != null)
																																																																									{
																																																																										// Field 70 stores attackFxOnEnemy.
																																																																										target.attackFxOnEnemy = text;
																																																																									}
																																																																								}
																																																																							}
																																																																							else
																																																																							{
																																																																								if (obj == null)
																																																																								{
																																																																									obj = new TroopTemplateTo();
																																																																									ProtoReader.NoteObject(obj, source);
																																																																								}
																																																																								// Field 69: salvoAttacksCount is read as a 32-bit
																																																																								// integer.
																																																																								obj.salvoAttacksCount = source.ReadInt32();
																																																																							}
																																																																						}
																																																																						else
																																																																						{
																																																																							if (obj == null)
																																																																							{
																																																																								obj = new TroopTemplateTo();
																																																																								ProtoReader.NoteObject(obj, source);
																																																																							}
																																																																							// Field 68: salvoCooldown is read as a 32-bit float
																																																																							// with ReadSingle, like every float member in this
																																																																							// method.
																																																																							obj.salvoCooldown = source.ReadSingle();
																																																																						}
																																																																					}
																																																																					else
																																																																					{
																																																																						if (obj == null)
																																																																						{
																																																																							obj = new TroopTemplateTo();
																																																																							ProtoReader.NoteObject(obj, source);
																																																																						}
																																																																						// Field 67 branch for icon, using the same
																																																																						// null-checked string pattern.
																																																																						TroopTemplateTo target = obj;
																																																																						string text2 = source.ReadString();
																																																																						if (text2 != null)
																																																																						{
																																																																							// Field 67: icon is assigned only when the read
																																																																							// string is non-null.
																																																																							target.icon = text2;
																																																																						}
																																																																					}
																																																																				}
																																																																				else
																																																																				{
																																																																					if (obj == null)
																																																																					{
																																																																						obj = new TroopTemplateTo();
																																																																						ProtoReader.NoteObject(obj, source);
																																																																					}
																																																																					TroopTemplateTo target = obj;
																																																																					string text3 = source.ReadString();
																																																																					if (text3 != null)
																																																																					{
																																																																						// Field 66: effects is kept as a single string; any
																																																																						// inner structure it has is not parsed here.
																																																																						target.effects = text3;
																																																																					}
																																																																				}
																																																																			}
																																																																			else
																																																																			{
																																																																				if (obj == null)
																																																																				{
																																																																					obj = new TroopTemplateTo();
																																																																					ProtoReader.NoteObject(obj, source);
																																																																				}
																																																																				TroopTemplateTo target = obj;
																																																																				string text4 = source.ReadString();
																																																																				if (text4 != null)
																																																																				{
																																																																					// Field 65: resurrectTroopId, a string, assigned
																																																																					// only when non-null.
																																																																					target.resurrectTroopId = text4;
																																																																				}
																																																																			}
																																																																		}
																																																																		else
																																																																		{
																																																																			if (obj == null)
																																																																			{
																																																																				obj = new TroopTemplateTo();
																																																																				ProtoReader.NoteObject(obj, source);
																																																																			}
																																																																			// Field 64: resurrectTroopTileRange is a float.
																																																																			obj.resurrectTroopTileRange = source.ReadSingle();
																																																																		}
																																																																	}
																																																																	else
																																																																	{
																																																																		if (obj == null)
																																																																		{
																																																																			obj = new TroopTemplateTo();
																																																																			ProtoReader.NoteObject(obj, source);
																																																																		}
																																																																		// Field 63: resurrectTroopCap is a 32-bit integer.
																																																																		obj.resurrectTroopCap = source.ReadInt32();
																																																																	}
																																																																}
																																																																else
																																																																{
																																																																	if (obj == null)
																																																																	{
																																																																		obj = new TroopTemplateTo();
																																																																		ProtoReader.NoteObject(obj, source);
																																																																	}
																																																																	// Field 62: passiveBuffHealthThreshold is a float;
																																																																	// this method does not check or clamp its range.
																																																																	obj.passiveBuffHealthThreshold = source.ReadSingle();
																																																																}
																																																															}
																																																															else
																																																															{
																																																																if (obj == null)
																																																																{
																																																																	obj = new TroopTemplateTo();
																																																																	ProtoReader.NoteObject(obj, source);
																																																																}
																																																																// Field 61: passiveBuffCastStopTime, a float.
																																																																obj.passiveBuffCastStopTime = source.ReadSingle();
																																																															}
																																																														}
																																																														else
																																																														{
																																																															if (obj == null)
																																																															{
																																																																obj = new TroopTemplateTo();
																																																																ProtoReader.NoteObject(obj, source);
																																																															}
																																																															// Field 60: passiveBuffCooldown, a float.
																																																															obj.passiveBuffCooldown = source.ReadSingle();
																																																														}
																																																													}
																																																													else
																																																													{
																																																														if (obj == null)
																																																														{
																																																															obj = new TroopTemplateTo();
																																																															ProtoReader.NoteObject(obj, source);
																																																														}
																																																														// Field 59: passiveBuffDelay, a float.
																																																														obj.passiveBuffDelay = source.ReadSingle();
																																																													}
																																																												}
																																																												else
																																																												{
																																																													if (obj == null)
																																																													{
																																																														obj = new TroopTemplateTo();
																																																														ProtoReader.NoteObject(obj, source);
																																																													}
																																																													// Field 58: passiveBuffCap, a 32-bit integer.
																																																													obj.passiveBuffCap = source.ReadInt32();
																																																												}
																																																											}
																																																											else
																																																											{
																																																												// Field 57 branch: passiveBuffTargetType is a string
																																																												// field.
																																																												if (obj == null)
																																																												{
																																																													obj = new TroopTemplateTo();
																																																													ProtoReader.NoteObject(obj, source);
																																																												}
																																																												TroopTemplateTo target = obj;
																																																												string text5 = source.ReadString();
																																																												if (text5 != null)
																																																												{
																																																													// Field 57: passiveBuffTargetType is set only when
																																																													// the read string is non-null.
																																																													target.passiveBuffTargetType = text5;
																																																												}
																																																											}
																																																										}
																																																										else
																																																										{
																																																											if (obj == null)
																																																											{
																																																												obj = new TroopTemplateTo();
																																																												ProtoReader.NoteObject(obj, source);
																																																											}
																																																											// Field 56: passiveBuffTime, a float.
																																																											obj.passiveBuffTime = source.ReadSingle();
																																																										}
																																																									}
																																																									else
																																																									{
																																																										if (obj == null)
																																																										{
																																																											obj = new TroopTemplateTo();
																																																											ProtoReader.NoteObject(obj, source);
																																																										}
																																																										// Field 55: passiveBuffRange, a float.
																																																										obj.passiveBuffRange = source.ReadSingle();
																																																									}
																																																								}
																																																								else
																																																								{
																																																									if (obj == null)
																																																									{
																																																										obj = new TroopTemplateTo();
																																																										ProtoReader.NoteObject(obj, source);
																																																									}
																																																									TroopTemplateTo target = obj;
																																																									string text6 = source.ReadString();
																																																									if (text6 != null)
																																																									{
																																																										// Field 54: passiveBuffId, a null-checked string.
																																																										// Fields 54 to 62 together fill the passiveBuff
																																																										// members.
																																																										target.passiveBuffId = text6;
																																																									}
																																																								}
																																																							}
																																																							else
																																																							{
																																																								if (obj == null)
																																																								{
																																																									obj = new TroopTemplateTo();
																																																									ProtoReader.NoteObject(obj, source);
																																																								}
																																																								TroopTemplateTo target = obj;
																																																								string text7 = source.ReadString();
																																																								if (text7 != null)
																																																								{
																																																									// Field 53: powerScalingProperties is taken as one
																																																									// string, not as a nested message.
																																																									target.powerScalingProperties = text7;
																																																								}
																																																							}
																																																						}
																																																						else
																																																						{
																																																							if (obj == null)
																																																							{
																																																								obj = new TroopTemplateTo();
																																																								ProtoReader.NoteObject(obj, source);
																																																							}
																																																							TroopTemplateTo target = obj;
																																																							string text8 = source.ReadString();
																																																							if (text8 != null)
																																																							{
																																																								// Field 52: explosiveDeathProperties, a string
																																																								// assigned only when non-null.
																																																								target.explosiveDeathProperties = text8;
																																																							}
																																																						}
																																																					}
																																																					else
																																																					{
																																																						if (obj == null)
																																																						{
																																																							obj = new TroopTemplateTo();
																																																							ProtoReader.NoteObject(obj, source);
																																																						}
																																																						TroopTemplateTo target = obj;
																																																						string text9 = source.ReadString();
																																																						if (text9 != null)
																																																						{
																																																							// Field 51: coneDamageProperties, a string assigned
																																																							// only when non-null.
																																																							target.coneDamageProperties = text9;
																																																						}
																																																					}
																																																				}
																																																				else
																																																				{
																																																					if (obj == null)
																																																					{
																																																						obj = new TroopTemplateTo();
																																																						ProtoReader.NoteObject(obj, source);
																																																					}
																																																					TroopTemplateTo target = obj;
																																																					string text10 = source.ReadString();
																																																					if (text10 != null)
																																																					{
																																																						// Field 50: giantBoulderProperties, a string
																																																						// assigned only when non-null.
																																																						target.giantBoulderProperties = text10;
																																																					}
																																																				}
																																																			}
																																																			else
																																																			{
																																																				if (obj == null)
																																																				{
																																																					obj = new TroopTemplateTo();
																																																					ProtoReader.NoteObject(obj, source);
																																																				}
																																																				// Field 49: numberOfSecondaryProjectiles, a 32-bit
																																																				// integer.
																																																				obj.numberOfSecondaryProjectiles = source.ReadInt32();
																																																			}
																																																		}
																																																		else
																																																		{
																																																			if (obj == null)
																																																			{
																																																				obj = new TroopTemplateTo();
																																																				ProtoReader.NoteObject(obj, source);
																																																			}
																																																			TroopTemplateTo target = obj;
																																																			string text11 = source.ReadString();
																																																			if (text11 != null)
																																																			{
																																																				// Field 48: secondaryAttackProjectile, a
																																																				// null-checked string.
																																																				target.secondaryAttackProjectile = text11;
																																																			}
																																																		}
																																																	}
																																																	else
																																																	{
																																																		if (obj == null)
																																																		{
																																																			obj = new TroopTemplateTo();
																																																			ProtoReader.NoteObject(obj, source);
																																																		}
																																																		// Field 47: deployCooldown, a float.
																																																		obj.deployCooldown = source.ReadSingle();
																																																	}
																																																}
																																																else
																																																{
																																																	if (obj == null)
																																																	{
																																																		obj = new TroopTemplateTo();
																																																		ProtoReader.NoteObject(obj, source);
																																																	}
																																																	TroopTemplateTo target = obj;
																																																	string text12 = source.ReadString();
																																																	if (text12 != null)
																																																	{
																																																		// Field 46: hudMessage, a string assigned only when
																																																		// non-null.
																																																		target.hudMessage = text12;
																																																	}
																																																}
																																															}
																																															else
																																															{
																																																if (obj == null)
																																																{
																																																	obj = new TroopTemplateTo();
																																																	ProtoReader.NoteObject(obj, source);
																																																}
																																																// Field 45: minimumAttackDuration, a float.
																																																obj.minimumAttackDuration = source.ReadSingle();
																																															}
																																														}
																																														else
																																														{
																																															if (obj == null)
																																															{
																																																obj = new TroopTemplateTo();
																																																ProtoReader.NoteObject(obj, source);
																																															}
																																															// Field 44: isFlying is read as a 32-bit integer and
																																															// stored as given; it is not turned into a bool
																																															// here.
																																															obj.isFlying = source.ReadInt32();
																																														}
																																													}
																																													else
																																													{
																																														if (obj == null)
																																														{
																																															obj = new TroopTemplateTo();
																																															ProtoReader.NoteObject(obj, source);
																																														}
																																														TroopTemplateTo target = obj;
																																														string text13 = source.ReadString();
																																														if (text13 != null)
																																														{
																																															// Field 43: supportedFacingDirections is one string;
																																															// any list it holds is not split here.
																																															target.supportedFacingDirections = text13;
																																														}
																																													}
																																												}
																																												else
																																												{
																																													if (obj == null)
																																													{
																																														obj = new TroopTemplateTo();
																																														ProtoReader.NoteObject(obj, source);
																																													}
																																													// Field 42: teleportToAboveOffsetY, a 32-bit integer
																																													// that keeps its sign as read.
																																													obj.teleportToAboveOffsetY = source.ReadInt32();
																																												}
																																											}
																																											else
																																											{
																																												if (obj == null)
																																												{
																																													obj = new TroopTemplateTo();
																																													ProtoReader.NoteObject(obj, source);
																																												}
																																												// Field 41: teleportToLeftOffsetX, a 32-bit integer.
																																												obj.teleportToLeftOffsetX = source.ReadInt32();
																																											}
																																										}
																																										else
																																										{
																																											if (obj == null)
																																											{
																																												obj = new TroopTemplateTo();
																																												ProtoReader.NoteObject(obj, source);
																																											}
																																											// Field 40: teleportRange, a float.
																																											obj.teleportRange = source.ReadSingle();
																																										}
																																									}
																																									else
																																									{
																																										if (obj == null)
																																										{
																																											obj = new TroopTemplateTo();
																																											ProtoReader.NoteObject(obj, source);
																																										}
																																										// Field 39: honourRequired, a 32-bit integer.
																																										obj.honourRequired = source.ReadInt32();
																																									}
																																								}
																																								else
																																								{
																																									if (obj == null)
																																									{
																																										obj = new TroopTemplateTo();
																																										ProtoReader.NoteObject(obj, source);
																																									}
																																									// Field 38: delayBetweenAttacks, a float.
																																									obj.delayBetweenAttacks = source.ReadSingle();
																																								}
																																							}
																																							else
																																							{
																																								if (obj == null)
																																								{
																																									obj = new TroopTemplateTo();
																																									ProtoReader.NoteObject(obj, source);
																																								}
																																								TroopTemplateTo target = obj;
																																								string text14 = source.ReadString();
																																								if (text14 != null)
																																								{
																																									// Field 37: deathFrame, a string assigned only when
																																									// non-null.
																																									target.deathFrame = text14;
																																								}
																																							}
																																						}
																																						else
																																						{
																																							if (obj == null)
																																							{
																																								obj = new TroopTemplateTo();
																																								ProtoReader.NoteObject(obj, source);
																																							}
																																							// Field 36: preTeleportTime, a float.
																																							obj.preTeleportTime = source.ReadSingle();
																																						}
																																					}
																																					else
																																					{
																																						if (obj == null)
																																						{
																																							obj = new TroopTemplateTo();
																																							ProtoReader.NoteObject(obj, source);
																																						}
																																						// Field 35: postTeleportTime, a float.
																																						obj.postTeleportTime = source.ReadSingle();
																																					}
																																				}
																																				else
																																				{
																																					if (obj == null)
																																					{
																																						obj = new TroopTemplateTo();
																																						ProtoReader.NoteObject(obj, source);
																																					}
																																					// Field 34: teleportsToTarget is stored as a 32-bit
																																					// integer, like the other flag-like members here.
																																					obj.teleportsToTarget = source.ReadInt32();
																																				}
																																			}
																																			else
																																			{
																																				if (obj == null)
																																				{
																																					obj = new TroopTemplateTo();
																																					ProtoReader.NoteObject(obj, source);
																																				}
																																				// Field 33: ignoreOpposingTroops, a 32-bit integer.
																																				obj.ignoreOpposingTroops = source.ReadInt32();
																																			}
																																		}
																																		else
																																		{
																																			if (obj == null)
																																			{
																																				obj = new TroopTemplateTo();
																																				ProtoReader.NoteObject(obj, source);
																																			}
																																			// Field 32: donationXpValue, a 32-bit integer.
																																			obj.donationXpValue = source.ReadInt32();
																																		}
																																	}
																																	else
																																	{
																																		if (obj == null)
																																		{
																																			obj = new TroopTemplateTo();
																																			ProtoReader.NoteObject(obj, source);
																																		}
																																		// Field 31: knockbackMultiplier, a float.
																																		obj.knockbackMultiplier = source.ReadSingle();
																																	}
																																}
																																else
																																{
																																	if (obj == null)
																																	{
																																		obj = new TroopTemplateTo();
																																		ProtoReader.NoteObject(obj, source);
																																	}
																																	TroopTemplateTo target = obj;
																																	string text15 = source.ReadString();
																																	if (text15 != null)
																																	{
																																		// Field 30: spellTargetType, a string assigned only
																																		// when non-null.
																																		target.spellTargetType = text15;
																																	}
																																}
																															}
																															else
																															{
																																if (obj == null)
																																{
																																	obj = new TroopTemplateTo();
																																	ProtoReader.NoteObject(obj, source);
																																}
																																// Field 29: spellEffectRepeatTime, a float.
																																obj.spellEffectRepeatTime = source.ReadSingle();
																															}
																														}
																														else
																														{
																															if (obj == null)
																															{
																																obj = new TroopTemplateTo();
																																ProtoReader.NoteObject(obj, source);
																															}
																															// Field 28: spellEffectRepetitions, a 32-bit
																															// integer.
																															obj.spellEffectRepetitions = source.ReadInt32();
																														}
																													}
																													else
																													{
																														if (obj == null)
																														{
																															obj = new TroopTemplateTo();
																															ProtoReader.NoteObject(obj, source);
																														}
																														// Field 27: spellEffectDelay, a float.
																														obj.spellEffectDelay = source.ReadSingle();
																													}
																												}
																												else
																												{
																													if (obj == null)
																													{
																														obj = new TroopTemplateTo();
																														ProtoReader.NoteObject(obj, source);
																													}
																													// Field 26: spellEffectDuration, a float.
																													obj.spellEffectDuration = source.ReadSingle();
																												}
																											}
																											else
																											{
																												if (obj == null)
																												{
																													obj = new TroopTemplateTo();
																													ProtoReader.NoteObject(obj, source);
																												}
																												TroopTemplateTo target = obj;
																												string text16 = source.ReadString();
																												if (text16 != null)
																												{
																													// Field 25: spellEffect, a string assigned only when
																													// non-null.
																													target.spellEffect = text16;
																												}
																											}
																										}
																										else
																										{
																											if (obj == null)
																											{
																												obj = new TroopTemplateTo();
																												ProtoReader.NoteObject(obj, source);
																											}
																											// Field 24: isSpell is read as a 32-bit integer and
																											// stored without conversion.
																											obj.isSpell = source.ReadInt32();
																										}
																									}
																									else
																									{
																										if (obj == null)
																										{
																											obj = new TroopTemplateTo();
																											ProtoReader.NoteObject(obj, source);
																										}
																										// Field 23: spellSpacedUsed, a 32-bit integer; the
																										// member name is used as it stands.
																										obj.spellSpacedUsed = source.ReadInt32();
																									}
																								}
																								else
																								{
																									if (obj == null)
																									{
																										obj = new TroopTemplateTo();
																										ProtoReader.NoteObject(obj, source);
																									}
																									TroopTemplateTo target = obj;
																									string text17 = source.ReadString();
																									if (text17 != null)
																									{
																										// Field 22: dojoType, a string assigned only when
																										// non-null.
																										target.dojoType = text17;
																									}
																								}
																							}
																							else
																							{
																								if (obj == null)
																								{
																									obj = new TroopTemplateTo();
																									ProtoReader.NoteObject(obj, source);
																								}
																								TroopTemplateTo target = obj;
																								string text18 = source.ReadString();
																								if (text18 != null)
																								{
																									// Field 21: targetPref, a string assigned only when
																									// non-null.
																									target.targetPref = text18;
																								}
																							}
																						}
																						else
																						{
																							if (obj == null)
																							{
																								obj = new TroopTemplateTo();
																								ProtoReader.NoteObject(obj, source);
																							}
																							TroopTemplateTo target = obj;
																							string text19 = source.ReadString();
																							if (text19 != null)
																							{
																								// Field 20: uiImageSmall, a string assigned only
																								// when non-null.
																								target.uiImageSmall = text19;
																							}
																						}
																					}
																					else
																					{
																						if (obj == null)
																						{
																							obj = new TroopTemplateTo();
																							ProtoReader.NoteObject(obj, source);
																						}
																						TroopTemplateTo target = obj;
																						string text20 = source.ReadString();
																						if (text20 != null)
																						{
																							// Field 19: uiImage, a string assigned only when
																							// non-null.
																							target.uiImage = text20;
																						}
																					}
																				}
																				else
																				{
																					if (obj == null)
																					{
																						obj = new TroopTemplateTo();
																						ProtoReader.NoteObject(obj, source);
																					}
																					TroopTemplateTo target = obj;
																					string text21 = source.ReadString();
																					if (text21 != null)
																					{
																						// Field 18: upgradeKey, a string assigned only when
																						// non-null.
																						target.upgradeKey = text21;
																					}
																				}
																			}
																			else
																			{
																				if (obj == null)
																				{
																					obj = new TroopTemplateTo();
																					ProtoReader.NoteObject(obj, source);
																				}
																				// Field 17: prefersStraightLines, a 32-bit integer.
																				obj.prefersStraightLines = source.ReadInt32();
																			}
																		}
																		else
																		{
																			if (obj == null)
																			{
																				obj = new TroopTemplateTo();
																				ProtoReader.NoteObject(obj, source);
																			}
																			// Field 16: allyBuffCastStopTime, a float. It sits
																			// next to the other allyBuff members, but field 15
																			// between them fills buffImunity.
																			obj.allyBuffCastStopTime = source.ReadSingle();
																		}
																	}
																	else
																	{
																		if (obj == null)
																		{
																			obj = new TroopTemplateTo();
																			ProtoReader.NoteObject(obj, source);
																		}
																		TroopTemplateTo target = obj;
																		string text22 = source.ReadString();
																		if (text22 != null)
																		{
																			// Field 15: buffImunity, a null-checked string; the
																			// member name is used as it stands.
																			target.buffImunity = text22;
																		}
																	}
																}
																else
																{
																	if (obj == null)
																	{
																		obj = new TroopTemplateTo();
																		ProtoReader.NoteObject(obj, source);
																	}
																	// Field 14: allyBuffCooldown, a float.
																	obj.allyBuffCooldown = source.ReadSingle();
																}
															}
															else
															{
																if (obj == null)
																{
																	obj = new TroopTemplateTo();
																	ProtoReader.NoteObject(obj, source);
																}
																// Field 13: allyBuffDelay, a float.
																obj.allyBuffDelay = source.ReadSingle();
															}
														}
														else
														{
															if (obj == null)
															{
																obj = new TroopTemplateTo();
																ProtoReader.NoteObject(obj, source);
															}
															// Field 12: allyBuffCap, a 32-bit integer.
															obj.allyBuffCap = source.ReadInt32();
														}
													}
													else
													{
														if (obj == null)
														{
															obj = new TroopTemplateTo();
															ProtoReader.NoteObject(obj, source);
														}
														// Field 11: allyBuffTime, a float.
														obj.allyBuffTime = source.ReadSingle();
													}
												}
												else
												{
													if (obj == null)
													{
														obj = new TroopTemplateTo();
														ProtoReader.NoteObject(obj, source);
													}
													TroopTemplateTo target = obj;
													string text23 = source.ReadString();
													if (text23 != null)
													{
														// Field 10: allyBuffType, a string assigned only
														// when non-null.
														target.allyBuffType = text23;
													}
												}
											}
											else
											{
												if (obj == null)
												{
													obj = new TroopTemplateTo();
													ProtoReader.NoteObject(obj, source);
												}
												// Field 9: allyBuffRange, a float.
												obj.allyBuffRange = source.ReadSingle();
											}
										}
										else
										{
											if (obj == null)
											{
												obj = new TroopTemplateTo();
												ProtoReader.NoteObject(obj, source);
											}
											// Field 8: smithLevelToBuild, a 32-bit integer.
											obj.smithLevelToBuild = source.ReadInt32();
										}
									}
									else
									{
										if (obj == null)
										{
											obj = new TroopTemplateTo();
											ProtoReader.NoteObject(obj, source);
										}
										// Field 7: smithLevelToUpgrade, a 32-bit integer.
										obj.smithLevelToUpgrade = source.ReadInt32();
									}
								}
								else
								{
									if (obj == null)
									{
										obj = new TroopTemplateTo();
										ProtoReader.NoteObject(obj, source);
									}
									TroopTemplateTo target = obj;
									string text24 = source.ReadString();
									if (text24 != null)
									{
										// Field 6: smithType, a string assigned only when
										// non-null.
										target.smithType = text24;
									}
								}
							}
							else
							{
								if (obj == null)
								{
									obj = new TroopTemplateTo();
									ProtoReader.NoteObject(obj, source);
								}
								TroopTemplateTo target = obj;
								string text25 = source.ReadString();
								if (text25 != null)
								{
									// Field 5: projectileUsed, a string assigned only when
									// non-null.
									target.projectileUsed = text25;
								}
							}
						}
						else
						{
							if (obj == null)
							{
								obj = new TroopTemplateTo();
								ProtoReader.NoteObject(obj, source);
							}
							// Field 4: upgradeTimeSec is a whole number of type int, not a float
							// like the other time members here.
							obj.upgradeTimeSec = source.ReadInt32();
						}
					}
					else
					{
						if (obj == null)
						{
							obj = new TroopTemplateTo();
							ProtoReader.NoteObject(obj, source);
						}
						// Field 3: trainingTimeSec, a 32-bit integer.
						obj.trainingTimeSec = source.ReadInt32();
					}
				}
				else
				{
					if (obj == null)
					{
						obj = new TroopTemplateTo();
						ProtoReader.NoteObject(obj, source);
					}
					// Field 2: spaceUsed, a 32-bit integer.
					obj.spaceUsed = source.ReadInt32();
				}
			}
			else
			{
				// Field 1 branch: the only nested-message field in this method.
				if (obj == null)
				{
					obj = new TroopTemplateTo();
					ProtoReader.NoteObject(obj, source);
				}
				TroopTemplateTo target = obj;
				// Passes the current entityTo into the nested Read, so a second field 1 in the
				// same stream merges into the first EntityTemplateTo instead of replacing it.
				EntityTemplateTo existing = obj.entityTo;
				// StartSubItem limits the reader to the nested message's bytes, so the inner Read
				// loop stops at the end of that message and not at the end of the outer one.
				SubItemToken token = ProtoReader.StartSubItem(source);
				// Calls the EntityTemplateTo overload of Read on this partial class; it fills
				// existing or returns a new instance when existing is null.
				EntityTemplateTo entityTo = PersistenceSerializer.Read(existing, source);
				// EndSubItem must get the token from the matching StartSubItem and be called after
				// the inner read, which returns the reader to the outer message's fields.
				ProtoReader.EndSubItem(token, source);
				// Assigns the result only when it is not null, so entityTo keeps its earlier value
				// otherwise.
				if (entityTo != null)
				{
					target.entityTo = entityTo;
				}
			}
		}
		// Covers a message with no fields, or only an end marker, when no instance was passed in:
		// the loop never created one, so it is created and registered here.
		if (obj == null)
		{
			obj = new TroopTemplateTo();
			ProtoReader.NoteObject(obj, source);
		}
		// Returns either the caller's instance, now updated, or the one created while reading;
		// callers never get null back from this method.
		return obj;
	}
}
