/*
 * Declares a contract for reading and replacing a set of named parameters held as a string-keyed
 * dictionary.
 */
using System.Collections.Generic;
using System.Collections;
using System.Data.Common;
using VCLib.Common;

namespace ProcessData
{
	public interface IParameterStore
	{
		IDictionary<string, object> GetParameters( );
		void SetParameters( System.Collections.Generic.IDictionary<string, object> parameters );
	}
}
