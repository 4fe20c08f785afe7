/*
 * Entity registry keyed by EEntityType: add, fetch one or all, and remove, with generic overloads
 * that return typed results.
 */
using System.Collections.Generic;


public interface _IContext {

	_vBase AddEntity( EEntityType eType );
	
	void RemoveEntities( EEntityType eType );

	_vBase GetEntity( EEntityType eType );

	List<_vBase> GetEntities( EEntityType eType );
	
	List<T> GetEntities<T> ( EEntityType eType ) where T: _vBase;

	T AddEntity<T>( EEntityType eType ) where T: _vBase;
}
