/*
 * Defines a serializable failure type that keeps two typed values in the entry store it inherits
 * from BaseFailure, reading and writing them by number through GetValues().GetEntry. The Rebuild
 * and Duplicate overrides each return a new OperationFailure: one from failure, context and state,
 * the other from the current message alone.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using Protect_System;
using __n2dff95eb960a9026b2e721b0;
using a777566d24de44ac822dc50113f07f73;
using c68c164d05f04d9dbbbec0976eb605c2;
using f95fce97cea741edbc07b5885260006a;
using l;
using __nc005f0f9c2c8da506e1e057b;
using __nf6a90f306500c2d81f1eff46;

namespace App.Failures
{
	[Serializable]
	public class OperationFailure : BaseFailure
	{
		public static readonly Key PrimaryDetailKey;

		public static readonly Key SecondaryDetailKey;

		/// <summary>
		/// The default message is the resource string at index 8.
		/// </summary>
		public OperationFailure() : base(ResourceStrings.GetString(8))
		{
		}

		protected OperationFailure(string message) : base(message)
		{
		}

		protected OperationFailure(FailureInfo failure, StreamContext context, object state) : base(failure, context, state)
		{
		}

		protected OperationFailure(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		protected override ExceptionInfo Rebuild(FailureInfo failure, StreamContext context, object state)
		{
			return new OperationFailure(failure, context, state);
		}

		protected override ExceptionInfo Duplicate()
		{
			// Only the message text is handed to the new instance.
			return new OperationFailure(base.GetMessage());
		}

		[SpecialName]
		public Detail PrimaryDetail()
		{
			return (Detail)GetValues().GetEntry(310001).GetValue();
		}

		[SpecialName]
		public void SetPrimaryDetail(Detail value)
		{
			// Writes to the same numbered entry that PrimaryDetail reads.
			GetValues().GetEntry(310001).SetValue(value);
		}

		[SpecialName]
		public Summary SecondaryDetail()
		{
			return (Summary)GetValues().GetEntry(310002).GetValue();
		}

		[SpecialName]
		public void SetSecondaryDetail(Summary value)
		{
			GetValues().GetEntry(310002).SetValue(value);
		}

		static OperationFailure()
		{
			// These numbers match the ones the accessors pass to GetEntry, so changing one side
			// alone would split keys from stored values.
			PrimaryDetailKey = new Key(310001);
			SecondaryDetailKey = new Key(310002);
		}
	}
}
