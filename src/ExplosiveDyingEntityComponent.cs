/*
 * Decides at death whether a troop explodes and, if so, replaces the base death handling with a
 * delayed explosion. Init parses the troop's comma/colon property string into
 * ExplosiveDeathSettings. A Death message then rolls the battle random generator against
 * chanceOfExplode. On success the build-up callback fires, and each Update judders and freezes the
 * entity until judderDuration has passed. Explode then damages nearby opponents, may buff them and
 * fires OnExplosiveDeath, and the following Update destroys the parent. Without settings or a
 * successful roll, messages and updates go to the base component.
 */
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

public class ExplosiveDyingEntityComponent : DyingEntityComponent {
	/// <summary>
	/// Explosion tuning; each field starts at its DEFAULT_ constant and keeps it unless the source
	/// string names that key.
	/// </summary>
	public class ExplosiveDeathSettings {
		/// <summary>
		/// Member names are lowercase because parsing lowercases each key and compares it with the
		/// member's ToString(), so renaming a member changes the accepted config key.
		/// </summary>
		private enum Properties {
			chanceofexplode = 0,
			damage = 1,
			rangeintiles = 2,
			judderx = 3,
			juddery = 4,
			buff = 5,
			buffchance = 6,
			bufftime = 7,
			judderduration = 8,
			judderanim = 9
		}

		public const float DEFAULT_CHANCE_OF_EXPLOSION = 0;
		public const float DEFAULT_DAMAGE = 100.0f;
		public const float DEFAULT_RANGE_IN_TILES = 7.0f;
		public const float DEFAULT_JUDDER_X = 0;
		public const float DEFAULT_JUDDER_Y = 0;
		public const string DEFAULT_BUFF = null;
		public const float DEFAULT_BUFF_CHANCE = 0;
		public const float DEFAULT_BUFF_TIME = 0;
		public const float DEFAULT_JUDDER_DURATION = 1;
		public const string DEFAULT_JUDDER_ANIM = null;

		public float chanceOfExplode = DEFAULT_CHANCE_OF_EXPLOSION;

		public float damage = DEFAULT_DAMAGE;
		public float rangeInTiles = DEFAULT_RANGE_IN_TILES;
		public float judderX = DEFAULT_JUDDER_X;
		public float judderY = DEFAULT_JUDDER_Y;
		public string buff = DEFAULT_BUFF;
		public float buffChance = DEFAULT_BUFF_CHANCE;
		public float buffTime = DEFAULT_BUFF_TIME;
		public float judderDuration = DEFAULT_JUDDER_DURATION;
		public string judderAnim = DEFAULT_JUDDER_ANIM;


		/// <summary>
		/// Input such as "damage:250,rangeInTiles:5" sets damage 250 and rangeInTiles 5 and leaves
		/// the rest at their defaults. A repeated key keeps its last value, since each entry
		/// overwrites the field. Unknown keys and entries that don't split into exactly two parts
		/// are logged, and parsing carries on.
		/// </summary>
		public static ExplosiveDeathSettings CreateFromCommaColonSeperatedString(string propertiesString){

			ExplosiveDeathSettings settings = new ExplosiveDeathSettings();

			// We don't have a datatype for dictionaries of variable type in game config, but we can use comma/semicolon seperated strings instead.
			// Values for the same key can be specified more than once, so we should use them as a list at the end, doing parsing as we go.
			string[] propertiesKeyValuePairs = StringUtils.SplitByComma(propertiesString);

			foreach(string keyValuePair in propertiesKeyValuePairs){
				string[] split = StringUtils.SplitByColon(keyValuePair);
				if(split.Length == 2){
					string key = split[0].ToLower();
					string value = split[1];

					if(key == Properties.chanceofexplode.ToString()) {
						// TryParse writes straight into the field and leaves 0 there on failure,
						// so the field is reset to its default afterwards.
						if(!float.TryParse(value, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out settings.chanceOfExplode)) {
							settings.chanceOfExplode = DEFAULT_CHANCE_OF_EXPLOSION; 
							Logger.Debug("Failed to parse value '" + value + "' for property '" + key + "'. Using default.");
						}
					}
					else if(key == Properties.damage.ToString()) {
						if(!float.TryParse(value, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out settings.damage)) {
							settings.damage = DEFAULT_DAMAGE;
							Logger.Debug("Failed to parse value '" + value + "' for property '" + key + "'. Using default.");
						}
					}
					else if(key == Properties.rangeintiles.ToString()) {
						if(!float.TryParse(value, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out settings.rangeInTiles)) {
							settings.rangeInTiles = DEFAULT_RANGE_IN_TILES;
							Logger.Debug("Failed to parse value '" + value + "' for property '" + key + "'. Using default.");
						}
					}
					else if(key == Properties.judderx.ToString()) {
						if(!float.TryParse(value, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out settings.judderX)) {
							settings.judderX = DEFAULT_JUDDER_X;
							Logger.Debug("Failed to parse value '" + value + "' for property '" + key + "'. Using default.");
						}
					}
					else if(key == Properties.juddery.ToString()) {
						if(!float.TryParse(value, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out settings.judderY)) {
							settings.judderY = DEFAULT_JUDDER_Y;
							Logger.Debug("Failed to parse value '" + value + "' for property '" + key + "'. Using default.");
						}
					}
					else if(key == Properties.buff.ToString()) {
						// String values are stored as given, with no parsing or check; buff is
						// used later only when non-empty.
						settings.buff = value;
					}
					else if(key == Properties.buffchance.ToString()) {
						if(!float.TryParse(value, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out settings.buffChance)) {
							settings.buffChance = DEFAULT_BUFF_CHANCE;
							Logger.Debug("Failed to parse value '" + value + "' for property '" + key + "'. Using default.");
						}
					}
					else if(key == Properties.bufftime.ToString()) {
						if(!float.TryParse(value, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out settings.buffTime)) {
							settings.buffTime = DEFAULT_BUFF_TIME;
							Logger.Debug("Failed to parse value '" + value + "' for property '" + key + "'. Using default.");
						}
					}
					else if(key == Properties.judderduration.ToString()) {
						if(!float.TryParse(value, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out settings.judderDuration)) {
							settings.judderDuration = DEFAULT_JUDDER_DURATION;
							Logger.Debug("Failed to parse value '" + value + "' for property '" + key + "'. Using default.");
						}
					}
					else if(key == Properties.judderanim.ToString()) {
						settings.judderAnim = value;
					}
					else
					{
						Logger.Warn("Failed to parse property '" + key + "' as it is not valid.");						
					}
				}
				else
				{
					Logger.Debug("Explosive damage settings didn't have enough parameters / too many parameters for '" + keyValuePair + "'.");
				}
			}

			return settings;
		}

	}
	/// <summary>
	/// Stays null when the parent has no troop parameters, which rules out exploding.
	/// </summary>
	private ExplosiveDeathSettings settings = null;
	public ExplosiveDeathDelegate OnExplosiveDeath = null;
	public ExplosiveDeathBuildUpDelegate OnExplosiveDeathBuildUp = null;


	/*----------------------------------------------------------------*/
	#region logic
	//has this entity started the explode state
	private float explodeVibrateTime = 0;
	/// <summary>
	/// Together with haveExploded this gives three phases: neither set (normal dying), exploding
	/// but not yet exploded (judder), both set (destroy on the next Update).
	/// </summary>
	private bool shouldExplode = false;
	private bool haveExploded = false;

	/*----------------------------------------------------------------*/
	public string DeathFrame {
		get {
			string deathFrame = null;
			if(settings != null) {
				deathFrame = settings.judderAnim;
			}
			return deathFrame;
		}
	}

	/*----------------------------------------------------------------*/
	public override void Init() {
		
		base.Init();

		TroopEntityParameters troopParams = parent.TroopParameters;

		if(troopParams != null) {
			//get settings
			settings = ExplosiveDeathSettings.CreateFromCommaColonSeperatedString(troopParams.explosiveDeathProperties);
		}
	}


	/*----------------------------------------------------------------*/
	public override void HandleMessage(TileEntityMessageType msg, object payload) {
		bool defaultBehaviour = false;
		if(msg == TileEntityMessageType.Death) {
			KilledByTarget = payload as TileEntity;

			if(ShouldExplodeRandomly()) {

				if(OnExplosiveDeathBuildUp != null) {
					OnExplosiveDeathBuildUp(this);
				}

				shouldExplode = true;
				// This flag keeps the Death message from reaching base.HandleMessage, so the
				// explosion sequence replaces the base death handling.
				defaultBehaviour = true;
			}

		}

		if(!defaultBehaviour) {
			base.HandleMessage(msg, payload);
		}
	}

	/*----------------------------------------------------------------*/
	public override void Update(float timeDelta) {
		// The judder branch runs until haveExploded is set, so Explode and parent.Destroy happen
		// on consecutive updates, never the same one.
		if(ShouldUpdateExplode()) {
			UpdateExplode(timeDelta);
		}
		else if(ShouldDieNow()) {
			parent.Destroy();
		}
		else {
			base.Update(timeDelta);
		}
	}

	/*----------------------------------------------------------------*/
	private bool ShouldDieNow() {
		return shouldExplode && haveExploded;
	}

	/*----------------------------------------------------------------*/
	private bool ShouldUpdateExplode() {
		return shouldExplode && !haveExploded;
	}

	/*----------------------------------------------------------------*/
	private void UpdateExplode(float timeDelta) {

		UpdateJudder(timeDelta);
		parent.velocity = Vector2.zero;
		parent.SetState(TileEntityStateType.TileEntityState_Dying);
		explodeVibrateTime += timeDelta;

		// Strictly greater: with judderDuration 1 and updates of 0.4 seconds the totals are 0.4,
		// 0.8 and 1.2, so Explode runs on the third. settings is non-null here because
		// shouldExplode is set only after ShouldExplodeRandomly checked it.
		if(explodeVibrateTime > settings.judderDuration) {
			//explode

			Explode();

			haveExploded = true;
		}
	}

	/*----------------------------------------------------------------*/
	private void UpdateJudder(float timeDelta) {
		// A fresh offset within plus or minus judderX and judderY each frame makes the shake; at
		// the default 0 for both there is no visible movement. This draws from the non-battle
		// generator, while the explode and buff rolls use the battle generator.
		parent.renderTileSizeOffset = new Vector2(NonBattleRandomGenerator.GetInstance().Range(-settings.judderX, settings.judderX), NonBattleRandomGenerator.GetInstance().Range(-settings.judderY, settings.judderY));

		//stop moving
		parent.velocity = Vector2.zero;

	}

	/*----------------------------------------------------------------*/
	private bool ShouldExplodeRandomly() {
		// The roll passes when the random value from 0 to 1 is at most chanceOfExplode, so a
		// chance of 1 or more passes any such roll.
		return (settings != null) && (BattleRandomGenerator.GetInstance().Range(0f, 1f) <= settings.chanceOfExplode);
	}

	/*----------------------------------------------------------------*/
	private void Explode() {
		if(settings != null) {
			//let's get all entities that are within explode radius
			List<TileEntity> entities = parent.parentTileMap.GetAllOpponentsForEntityWithinExactRange(parent, settings.rangeInTiles, parent.GetTilePos(), parent.GetFullTilePositionForCentre());

			//hurt all entities
			foreach(TileEntity target in entities) {
				// For example, damage 100 with a falloff scalar of 0.5 for that target deals 50.
				float damage = settings.damage * parent.CalculateDamageFalloffScalar(target, settings.rangeInTiles);
				parent.DoDamageToEntity(target, damage, 0.0f, null);

				//does it need to apply a buff
				if(!string.IsNullOrEmpty(settings.buff) && BattleRandomGenerator.GetInstance().Range(0f, 1f) < settings.buffChance ) {
					target.ApplyBuff(settings.buff, settings.buffTime, false, parent);
				}
			}

			if(!string.IsNullOrEmpty(settings.judderAnim)) {
			}

			// Let anyone that cares, know that the explosion has happened.
			if(OnExplosiveDeath != null) {
				OnExplosiveDeath(this);
			}
		}

	}
	#endregion
}
