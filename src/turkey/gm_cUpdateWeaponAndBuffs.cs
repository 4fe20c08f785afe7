/*
 * Builds the in-game weapon and buff lists from the saved profile, adds any missing button
 * entities for them, and reorders those buttons in their parent grid to follow description order.
 * fillWeapons and fillBuffs run first because the later loops walk the lists they fill. A
 * bullet-count signal is sent at the end.
 */
using strange.extensions.command.impl;
using System.Collections.Generic;
using UnityEngine;
using strange.extensions.context.api;

namespace turkey {

	public class gm_cUpdateWeaponAndBuffs : _cBase {
		[Inject]
		public  _IContext			context 			{ get; set; }

		[Inject]
		public 	_sFade 				sFade 				{ get; set; }
		
		[Inject]
		public gm_dGameSettings 	dGameSettings 		{ get; set; }
		
		[Inject]
		public gm_dGameState 		dGameState 			{ get; set; }
		
		[Inject]
		public gm_dWeapons 			dWeapons 			{ get; set; }
		
		[Inject]
		public _dProfile 			dProfile 			{ get; set; }
		
		[Inject]
		public _dWeaponDescriptions dWeaponDescriptions { get; set; }
		
		[Inject]
		public _dBuffDescriptions 	dBuffDescriptions 	{ get; set; }
		
		[Inject]
		public gm_dBuffs 			dBuffs 				{ get; set; }

		[Inject]
		public gm_sBuffChargesChanged sBuffChargesChanged			{ get; set; }

		[Inject]
		public _dSurvivalDescription dSurvivalDescription   		{ get; set; }
		
		[Inject]
		public _sPlayMusic 				  sPlayMusic				{ get; set; }

		[Inject]
		public gm_sBulletsCountChanged sBulletsCountChanged {get;set;}

        public override void Execute () {

			ut_Logger.Log ("gm_cUpdateWeaponAndBuffs");

			fillWeapons();
			fillBuffs();

			// Adds a button only for buffs that have none yet, then broadcasts each buff's charges
			// so its button can show them.
			foreach( gm_dBuffState state in dBuffs.buffs ) {
				if( context.GetEntity( state.desc.buttonEntityType ) == null ) {
					context.AddEntity( state.desc.buttonEntityType );
				}
                
				sBuffChargesChanged.Dispatch( state.desc.type, state.charges );
			}

			// Detaching every found button and then reattaching them in description order puts
			// them at the end of the grid in that order; grid is the parent of the last button
			// found, so all buttons are assumed to share one parent.
			List<_vBase> entities = new List<_vBase>();
			Transform grid = null;
			foreach( buff_desc desc in dBuffDescriptions.buffs ) {
				if( desc.buttonEntityType != EEntityType._UNDEFINED ) {
					_vBase entity = context.GetEntity( desc.buttonEntityType );
					if( entity != null ) {
						entities.Add( entity );
						grid = entity.transform.parent;
						entity.transform.SetParent( null, false );
					}
				}
			}
			foreach( _vBase view in entities ) {
				view.transform.SetParent( grid, false );
			}

			foreach( gm_dWeaponState state in dWeapons.weapons ) {
				if( context.GetEntity( state.desc.buttonEntityType ) == null ) {
					context.AddEntity( state.desc.buttonEntityType );
				}
			}
			
			// Same detach-and-reattach reorder for weapon buttons, in weapon description order.
			entities.Clear();
			foreach( weapon_desc desc in dWeaponDescriptions.weapons ) {
				if( desc.buttonEntityType != EEntityType._UNDEFINED ) {
					_vBase entity = context.GetEntity( desc.buttonEntityType );
					if( entity != null ) {
						entities.Add( entity );
						grid = entity.transform.parent;
						entity.transform.SetParent( null, false );
					}
				}
			}
			foreach( _vBase view in entities ) {
				view.transform.SetParent( grid, false );
			}

			sBulletsCountChanged.Dispatch();


		}

		/// <summary>
		/// Creates a state for each profile weapon with level 0 or above, seeding ammo from that
		/// level's upgrade; an existing state keeps its ammo and only takes the new level.
		/// </summary>
		private void fillWeapons() {
			foreach( weapon_state weapon in dProfile.weaponStates ) {
				if( weapon.level >= 0 ) {
					gm_dWeaponState state = dWeapons.weapons.Find( x => x.desc.id == weapon.id );
					if( state == null ) {
						state = new gm_dWeaponState();
						weapon_desc desc = dWeaponDescriptions.weapons.Find( x => x.id == weapon.id );
						state.desc      = desc;
						state.bulletsInClip = desc.upgrades[ weapon.level ].bulletsInClip;
						// The reserve excludes the clip, e.g. totalBullets 30 with 10 in the clip
						// leaves 20.
						state.totalBulletsCount = desc.upgrades[ weapon.level ].totalBullets - state.bulletsInClip;
						state.reloading = false;
						dWeapons.weapons.Add( state );
					}
					state.level = weapon.level;
				}
			}

			// After sorting by id, the lowest id is first and becomes the default current weapon;
			// an empty list makes index 0 throw.
			dWeapons.weapons.Sort( (x,y) => x.desc.id.CompareTo( y.desc.id ) );

			if( dWeapons.currentWeapon == null ) {
				dWeapons.currentWeapon = dWeapons.weapons[ 0 ];
			}
        }

		/// <summary>
		/// After dBuffs.reset(), keeps one state per buff type with positive charges; a type that
		/// already has a state gets its charges overwritten.
		/// </summary>
		private void fillBuffs() {
			dBuffs.reset();

			foreach( buff_state buff in dProfile.buffStates ) {
				if( buff.charges > 0 ) {
					gm_dBuffState state = dBuffs.buffs.Find( x => x.desc.type == buff.type );
					if( state == null ) {
						state = new gm_dBuffState();
						buff_desc desc = dBuffDescriptions.buffs.Find( x => x.type == buff.type );
						state.desc      = desc;
						dBuffs.buffs.Add( state );
					}
					state.charges = buff.charges;
				}
			}
		}
	}
}
