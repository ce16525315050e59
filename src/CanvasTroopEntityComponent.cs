/*
 * Drives a troop that roams the home base outside battle. DoUpdate runs each tick. With no live
 * target it picks a building through GetNewTarget. With a target it recomputes a standing point
 * through CalcTargetPos every few seconds and walks there. On arrival it may fire one projectile,
 * swap to an upgraded level or self-destruct for donation. CalcTargetPos sends out-of-date troops
 * to a smith, or else tries sparring, or else picks a random spot around the building. A static
 * list shared by every instance stops two troops sparring at the same building at once.
 */
using System;
using UnityEngine;

public class CanvasTroopEntityComponent : CanvasUnitEntityComponent
{
    /// <summary>
    /// Buildings currently claimed for sparring by some troop. It is shared by all instances,
    /// created on first use in ConsiderSparring, added to in StartSparring and cleared per building
    /// in CalcTargetPos.
    /// </summary>
    private static System.Collections.Generic.List<TileEntity> sparringTargets;

    private float timeSinceRecalc;
    private float timeSinceReachedDestination;
    private bool hasFired;
    private bool travellingToUprade;
    /// <summary>
    /// Starts true, so the first non-sparring pass through CalcTargetPos also resets the state to
    /// idle.
    /// </summary>
    private bool sparring = true;
    private bool beingDonated;
    private bool isBonusTroop;
    private bool isDonatedTroop;

    public override void Init()
    {
        base.Init();
        // The start value lies between 2 and 5. It is usually already past the 2 s retry
        // threshold, so the first update normally picks a target at once. The spread staggers
        // later recalculations across troops.
        timeSinceRecalc = NonBattleRandomGenerator.GetInstance().Range(2.0f, 5.0f);
    }

    protected override void DoUpdate(float timeDelta)
    {
        timeSinceRecalc += timeDelta;
        // A dead target is treated like no target. Bonus troops never pick another building; they
        // remove themselves instead.
        if (currentTarget == null || currentTarget.IsAlive() == false)
        {
            if (isBonusTroop)
            {
                //Destroy
                parent.SelfDestruct(false);
            }
            else if (timeSinceRecalc > 2.0f)
            {
                GetNewTarget();
                if (currentTarget == null)
                {
                    //go idle
                    parent.velocity = Vector2.zero;
                }
                else
                {
                    parent.SetState(TileEntityStateType.TileEntityState_Walking);
                }
                // The next attempt comes when the timer passes 2, so a troop with no building
                // retries after anywhere from one tick to about 2 s.
                timeSinceRecalc = NonBattleRandomGenerator.GetInstance().Range(0.0f, 2.5f);
            }
        }
        else
        {
            // Sparring troops re-plan sooner, which ends a sparring round after one recalculation.
            float recalcTime = 5.0f;
            if (sparring)
            {
                recalcTime = 3.0f;
            }

            //We have a target
            if (timeSinceRecalc > recalcTime)
            {
                // This is reset before CalcTargetPos because StartSparring may set it back to 0.
                // With a 5 s threshold the next re-plan comes 2.5 to 5 s later; with 3 s it comes
                // 0.5 to 3 s later.
                timeSinceRecalc = NonBattleRandomGenerator.GetInstance().Range(0.0f, 2.5f);
                CalcTargetPos();
            }

            Vector2 displacement = targetPos - parent.GetFullTilePosition();
            TileEntityStateType idleState = TileEntityStateType.TileEntityState_Idle;
            if (sparring)
            {
                idleState = TileEntityStateType.TileEntityState_Attacking;//if we are sparring then fight off the idle
            }

            float magSq = displacement.sqrMagnitude;
            // A squared distance of 0.5 means the troop is within about 0.71 tiles of targetPos.
            if (magSq <= 0.5f)
            {
                // close enough
                if (parent.velocity != Vector2.zero)
                {
                    parent.velocity = Vector2.zero;
                    parent.SetState(idleState);
                    timeSinceReachedDestination = 0;
                }
                else
                {
                    timeSinceReachedDestination += timeDelta;
                    //Fire
                    if (timeSinceReachedDestination > parent.template.secondsPerAttack && hasFired == false && sparring == true)
                    {
                        hasFired = true;
                        TroopTemplate troop = parent.template as TroopTemplate;
                        if (troop != null && string.IsNullOrEmpty(troop.projectileUsed) == false && currentTarget != null)
                        {
                            SpawnProjectile(troop.projectileUsed);
                        }

                    }
                    //Swap for upgrade
                    if (travellingToUprade)
                    {
                        // Waits half a second at the smith before replacing itself with the new
                        // level.
                        if (timeSinceReachedDestination >= 0.5f)
                        {
                            SwapToNewLevel();
                        }
                    }

                    if (beingDonated)
                    {
                        // A donated troop disappears 0.1 s after reaching the portal.
                        if (timeSinceReachedDestination >= 0.1f)
                        {
                            parent.SelfDestruct(false);
                        }
                    }
                }
            }
            else
            {
                // Moving again, for example after CalcTargetPos picked a new point, switches the
                // animation back to walking.
                parent.SetState(TileEntityStateType.TileEntityState_Walking);
            }
        }
    }

    //Get a new place to head in the future
    public void GetNewTarget()
    {
        // Normal troops fall back from a camp to the command center, then to themselves. Bonus and
        // donated troops use their own camp searches with the same fallbacks.
        TroopTemplate template = parent.template as TroopTemplate;
        TileEntity newTarget = null;

        if (isBonusTroop)
        {
            newTarget = parent.parentTileMap.FindBonusTroopCamp();
            if (newTarget == null)
            {
                newTarget = parent.parentTileMap.commandCenter;
            }
        }
        else if (isDonatedTroop)
        {
            newTarget = parent.parentTileMap.FindAnyTroopCamp();
            if (newTarget == null)
            {
                newTarget = parent.parentTileMap.commandCenter;
            }
        }
        else
        {
            newTarget = parent.parentTileMap.FindTroopCampWithVisualSpace(template.spaceUsed);
            if (newTarget != null)
            {
                // Registers the troop with the camp that had room. TravelToUpgrade gives back the
                // same spaceUsed.
                newTarget.AddVisualChildTroop(parent);
            }
            else
            {
                Logger.WarnCh("world", "No empty troop camp, canvas troop will hang out at castle");
                newTarget = parent.parentTileMap.commandCenter;
            }

        }

        if (newTarget == null)
        {
            Logger.WarnCh("world", "No building for canvas troop to wait at");
            newTarget = parent;//Wander around randomly
        }

        currentTarget = newTarget;

        // Resolves the building into a concrete point and sets velocity toward it.
        CalcTargetPos();
    }

    //Switch to travel to a new camp to await upgrading
    public void TravelToUpgrade()
    {
        // Releases the troop's visual slot at its current building before leaving for the smith.
        TroopTemplate template = parent.template as TroopTemplate;

        if (currentTarget != null && currentTarget.GetEntity() != null && template != null)
        {
            currentTarget.GetEntity().RemoveVisualChildTroop(template.spaceUsed);
        }

        int level = parent.parentTileMap.ownerWorld.ownersProfile.GetTroopTypeUpgradeLevel(parent.template.type);
        // Looks up the template for the profile's upgrade level. If none exists, nothing beyond
        // the slot release changes.
        TroopTemplate replacementTemplate = GameManager.instance.gameConfig.FindTroopByTypeAndLevel(template.type, level);

        if (replacementTemplate != null)
        {
            TileEntity newTarget = parent.parentTileMap.FindSmith(replacementTemplate.smithType);
            if (newTarget != null)
            {
                currentTarget = newTarget;
                travellingToUprade = true;
            }
            else
            {
                // With no smith on the map the upgrade happens in place, immediately.
                SwapToNewLevel();
            }
        }
    }

    private void SwapToNewLevel()
    {
        int level = parent.parentTileMap.ownerWorld.ownersProfile.GetTroopTypeUpgradeLevel(parent.template.type);
        TroopTemplate replacementTemplate = GameManager.instance.gameConfig.FindTroopByTypeAndLevel(parent.template.type, level);

        if (replacementTemplate != null)
        {
            // The upgraded troop is built at the same tile and offset and queued for addition. The
            // old one then removes itself, so they are never both live.
            TileEntity item = replacementTemplate.createEntity(parent.owner, parent.parentTileMap.ownerWorld.mode, false);
            item.SetInitialTilePosition(parent.parentTileMap, parent.GetTilePos());
            item.SetTileOffset(parent.GetTileOffset());
            parent.parentTileMap.QueueForAdd(item);
            
            parent.SelfDestruct(false);
        }
    }

    public void CalcTargetPos()
    {
        bool hasMadeAppointmentAtSmith = false;
        // Only ordinary troops upgrade. The check compares the profile's level for this type with
        // the template's own level.
        if (beingDonated == false && isBonusTroop == false && isDonatedTroop == false && parent.parentTileMap.ownerWorld.ownersProfile.GetTroopTypeUpgradeLevel(parent.template.type) != parent.template.level)
        {
            TravelToUpgrade();
            hasMadeAppointmentAtSmith = true;
        }



        if (hasMadeAppointmentAtSmith)
        {
            // Uses whatever currentTarget is after TravelToUpgrade, which is the smith when one
            // was found.
            targetPos = currentTarget.GetEntity().GetTilePos().ToVector2();
            targetPos.y += 2.0f;//head for front door
        }
        else if (beingDonated)
        {
            // Heads straight to the portal's targeting point without any random offset.
            targetPos = currentTarget.GetPositionForTargetting();
        }
        else if (ConsiderSparring() == false)
        {
            //Select position based on building position
            Vector2 buildingPositionForTargeting = currentTarget.GetPositionForTargetting();
            // targetVec points from the building to the troop and decides which side of the
            // building the troop settles on.
            Vector2 thisPos = parent.GetFullTilePositionForCentre();
            Vector2 targetVec = thisPos - buildingPositionForTargeting;
            float borderX = 0f;
            float borderY = 0f;

            if (isBonusTroop)
            {
                // Bonus troops get a lopsided random offset: x from -0.5 to 2.5 and y from -2.5 to
                // 2.5, with no sign flips.
                borderY = NonBattleRandomGenerator.GetInstance().Range(-2.5f, 2.5f);
                borderX = NonBattleRandomGenerator.GetInstance().Range(-0.5f, 2.5f);
            }
            else
            {
                // Ordinary troops stand 1.6 to 3.0 tiles off on each axis, and each sign is
                // flipped at random below.
                borderX = NonBattleRandomGenerator.GetInstance().Range(1.6f, 3.0f);
                borderY = NonBattleRandomGenerator.GetInstance().Range(1.6f, 3.0f);

                if (NonBattleRandomGenerator.GetInstance().Range(1, 10) > 5)
                {
                    borderX *= -1f;
                }

                if (NonBattleRandomGenerator.GetInstance().Range(1, 10) > 5)
                {
                    borderY *= -1f;
                }

                /*
                 * Be cleverer and not park two people in similar positions 
                 */
                if (Mathf.Abs(targetVec.x) <= 3.2f && Math.Abs(targetVec.y) <= 3.2f)
                {
                    //We are overlapping a bit so make sure we dont head to the same place
                    if (Mathf.Abs(targetVec.x) < congaSpeed && Math.Abs(targetVec.y) < congaSpeed)
                    {
                        //It would look dumb if we are not close to being in a line
                        if (targetVec.x == 0)
                        {
                            // A zero component is replaced by 1 so the normalized vector is never
                            // zero. For example, (0, 0.2) becomes (1, 0.2), which normalizes to
                            // about (0.98, 0.2); scaled by 2.6 to 3.0, that gives an x offset of
                            // about 2.5 to 2.9.
                            targetVec.x = 1f;
                        }
                        else if (targetVec.y == 0)
                        {
                            targetVec.y = 1.0f;
                        }

                        // The random border is dropped here because the offset along targetVec
                        // already sets the distance.
                        borderX = 0;
                        borderY = 0;

                        buildingPositionForTargeting = buildingPositionForTargeting + (targetVec.normalized * NonBattleRandomGenerator.GetInstance().Range(2.6f, 3.0f));
                    }
                    else if (Mathf.Abs(targetVec.x) > Mathf.Abs(targetVec.y))
                    {
                        //We are off in the x dir so reduce y and snap to y target pos
                        borderY *= 0.1f;

                        //Snap for user
                        buildingPositionForTargeting.y = thisPos.y;
                    }
                    else
                    {
                        //We are off in the y dir so reduce x and snap to x target pos
                        borderX *= 0.1f;

                        //Snap for user
                        buildingPositionForTargeting.x = thisPos.x;
                    }
                }
            }

            // Adds the chosen border to the anchor point, then clamps the result into 0 to size.x
            // on both axes.
            buildingPositionForTargeting.x += borderX;
            buildingPositionForTargeting.y += borderY;

            if (buildingPositionForTargeting.x < 0.0f)
            {
                buildingPositionForTargeting.x = 0.0f;
            }
            if (buildingPositionForTargeting.y < 0.0f)
            {
                buildingPositionForTargeting.y = 0.0f;
            }
            if (buildingPositionForTargeting.x > parent.parentTileMap.size.x)
            {
                buildingPositionForTargeting.x = parent.parentTileMap.size.x;
            }
            if (buildingPositionForTargeting.y > parent.parentTileMap.size.x)
            {
                buildingPositionForTargeting.y = parent.parentTileMap.size.x;
            }


            targetPos = buildingPositionForTargeting;

            // Leaving a sparring round releases this building's claim so another troop can spar
            // there.
            if (sparring == true)
            {
                parent.SetState(TileEntityStateType.TileEntityState_Idle);
                sparring = false;
                if (currentTarget != null && sparringTargets != null && sparringTargets.Contains(currentTarget.GetEntity()))
                {
                    sparringTargets.Remove(currentTarget.GetEntity());
                }
            }
        }

        // Recomputes velocity from the new targetPos on every path, including the smith path.
        SetVelocity();
    }

    private bool ConsiderSparring()
    {
        // Bonus troops never spar. Returning false sends them to the random-spot path.
        if (isBonusTroop)
        {
            return false;
        }

        if (sparringTargets == null)
        {
            sparringTargets = new System.Collections.Generic.List<TileEntity>();
        }

        // A building already claimed, by this troop or another, is not sparred with again. On its
        // next recalculation a sparring troop therefore falls through to the random spot and gives
        // up its claim.
        if (currentTarget == null || sparringTargets.Contains(currentTarget.GetEntity()) == false)
        {
            return StartSparring();
        }

        return false;
    }

    private bool StartSparring()
    {
        if (currentTarget == null)
        {
            return false;
        }

        float attackRange = parent.template.attackRangeTiles;
        // A troop with zero attack range cannot spar.
        if (attackRange == 0)
        {
            return false;
        }

        // The range is capped at 3.2 tiles. For example, a range of 5 becomes 3.2 and gives
        // offsets of 2.88 to 3.2.
        if (attackRange > 3.2f)
        {
            attackRange = 3.2f;
        }

        //Select position based on building position
        Vector2 buildingPositionForTargeting = currentTarget.GetPositionForTargetting();
        Vector2 thisPos = parent.GetFullTilePositionForCentre();
        Vector2 targetVec = thisPos - buildingPositionForTargeting;

        float borderX = NonBattleRandomGenerator.GetInstance().Range(attackRange * 0.9f, attackRange);
        float borderY = NonBattleRandomGenerator.GetInstance().Range(attackRange * 0.9f, attackRange);

        // Each offset takes the sign of targetVec, so the troop stops on its own side of the
        // building, 90 to 100 percent of its range away.
        if (targetVec.x < 0.0f)
        {
            borderX *= -1f;
        }
        if (targetVec.y < 0.0f)
        {
            borderY *= -1f;
        }

        buildingPositionForTargeting.x += borderX;
        buildingPositionForTargeting.y += borderY;

        // A point off the map cancels sparring before any claim is recorded.
        if (buildingPositionForTargeting.x < 0.0f)
        {
            return false;
        }
        if (buildingPositionForTargeting.y < 0.0f)
        {
            return false;
        }
        if (buildingPositionForTargeting.x > parent.parentTileMap.size.x)
        {
            return false;
        }
        if (buildingPositionForTargeting.y > parent.parentTileMap.size.x)
        {
            return false;
        }


        targetPos = buildingPositionForTargeting;
        sparringTargets.Add(currentTarget.GetEntity());

        sparring = true;

        //Force a new target update and direction as we are going to shootr now
        timeSinceRecalc = 0.0f;
        // Clears the one-shot fire flag and the arrival timer so DoUpdate can fire again this
        // round.
        hasFired = false;
        timeSinceReachedDestination = 0.0f;
        return true;
    }

    /// <summary>
    /// Does nothing and does not call base.Destroy.
    /// </summary>
    public override void Destroy()
    {

    }

    public override void HandleMessage(TileEntityMessageType msg, object payload)
    {
        base.HandleMessage(msg, payload);

        if (msg == TileEntityMessageType.DoneAttacking)
        {
            // After the base handles the message, finishing an attack returns the troop to idle.
            parent.SetState(TileEntityStateType.TileEntityState_Idle);
        }
    }

    public void SpawnProjectile(string projectile)
    {
        ProjectileTemplate projectileTemplate = GameManager.instance.gameConfig.getProjectileTemplate(projectile, true);

        // The projectile carries this troop's damage, splash, buff and height values and uses the
        // troop as its source.
        TileEntity project = projectileTemplate.createEntity(parent.owner, parent.template.damagePerHit, parent.template.splashDamageTiles,
            parent.template.buffAppliedOnAttack, parent.template.buffApplyTime, parent.template.projectileHeight,
            parent, 1);

        // The Attack message hands currentTarget to the projectile as its target before it is
        // placed and queued for addition.
        project.HandleMessage(TileEntityMessageType.Attack, currentTarget);
        parent.SetPositionOfSpawnedEntity(project, 0f);
        parent.parentTileMap.QueueForAdd(project);

        parent.DispatchAttackToTargetEvent(null);
    }

    public void HeadToPortalForDonation()
    {
        TileEntity portal = parent.parentTileMap.FindAlliancePortal();
        if (portal == null)
        {
            // Falls back to the command center; with neither building the troop is removed at
            // once.
            portal = parent.parentTileMap.commandCenter;//This is pretty ugly
        }

        if (portal == null)
        {
            Logger.WarnCh("world", "No building for canvas troop to be donated from");
            parent.SelfDestruct(false);
        }
        else
        {
            // After this flag is set, CalcTargetPos keeps aiming at the portal and DoUpdate
            // removes the troop shortly after arrival.
            beingDonated = true;
            currentTarget = portal;
            targetPos = currentTarget.GetPositionForTargetting();
        }
    }

    public bool CanBeDonated()
    {
        // Bonus troops and troops already heading to a portal cannot be donated; the
        // isDonatedTroop flag is not checked.
        return beingDonated == false && isBonusTroop == false;
    }

    public void SetAsBonusTroop()
    {
        isBonusTroop = true;
    }

    protected override bool ShouldWalkIntoTargetBuilding()
    {
        // Stops at the smith's door while travelling to upgrade instead of walking into the
        // building.
        return !travellingToUprade;
    }
    
    public override bool JumpsOverCurrentTarget()
    {
        // Every troop except a bonus troop reports true.
        return !isBonusTroop;
    }

    public bool IsDonation()
    {
        return isDonatedTroop;
    }

    public void SetDonation()
    {
        isDonatedTroop = true;
    }

    public void RemoveNow()
    {
        // Removes the troop immediately, whatever it is doing.
        parent.SelfDestruct(false);
    }
}
