#region Using Directives

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using VCLib.Entities;

#endregion

namespace Editors.Lookup
{

	/// <summary>
	/// Lookup editor whose search can be narrowed by values held in linked editors, registered
	/// through Attach or Register.
	/// </summary>
	public class LookupBox
	:
		ad4cd51c009d4a6fb8ea9bd161379cf2.IHintTextBox
	{

		#region Fields

		/// <summary>
		/// Maps each linked editor to the argument list its value filters on. It is created on the
		/// first Register, so null means no editor has been linked.
		/// </summary>
		private Dictionary<
			__ne80fbfc7f84a1709a2810663.MonthEditor,
			Collections2.ArgumentList> sourceMappings;

		/// <summary>
		/// True only while an F3 or OnRaisedGuarded lookup runs. Both reset it in a finally block,
		/// so an exception cannot leave it set.
		/// </summary>
		private bool directLookup;

		#endregion

		#region Events

		public event EventHandler Searched;

		public event b959ea84beac4cdea1008e44dc4064a7.e239aeffa73341389c2413d0bf769ba8 Resolving;

		#endregion

		#region Constructors

		public LookupBox()
		{

			((__ndb63d799961d6ea8152fd235.IHostEditor)this).__na806f84a7fc2f2a967e85265.DoubleClick
				+= this.OnEditorDoubleClick;
			((__ndb63d799961d6ea8152fd235.IHostEditor)this).__na806f84a7fc2f2a967e85265.KeyDown
				+= this.OnEditorKeyDown;
		}

		#endregion

#region Class Methods

		public void Attach(
			__ne80fbfc7f84a1709a2810663.MonthEditor eventNameInLookupForm,
			NodeKinds.BindingMode eventNameInTargetForm)
		{

			Register(
				eventNameInLookupForm,
				new Collections2.ArgumentList(eventNameInTargetForm));
		}

		public void Register(
			__ne80fbfc7f84a1709a2810663.MonthEditor eventName,
			Collections2.ArgumentList target)
		{

			if (target == null) {

				throw new ArgumentNullException(
					"target");
			}

			if (sourceMappings == null)
			{
				sourceMappings = new Dictionary<
					__ne80fbfc7f84a1709a2810663.MonthEditor,
					Collections2.ArgumentList>();
			}

			// Dictionary.Add throws on an editor that is already registered. The subscription
			// below is then skipped, so this path subscribes each editor once.
			sourceMappings.Add(
				eventName,
				target);

			eventName.__n82075df4c11e1ee6ae0ad75d(
				new EventHandler(this.lookupForm_SuccessfulOperation));
		}

		/// <summary>
		/// Runs when a linked editor raises the event subscribed in Register. If this box holds a
		/// value that fails the check against the linked editor's value, the base calls below run.
		/// Exceptions are logged and not rethrown, so they never reach the sender.
		/// </summary>
		private void lookupForm_SuccessfulOperation(
			object sender,
			EventArgs e)
		{

			try {

				if (!__n1d6794ea9658d8a3798681c0()) {

					__ne80fbfc7f84a1709a2810663.MonthEditor fromControl =
						(__ne80fbfc7f84a1709a2810663.MonthEditor)sender;

					// The sender is always a key here, because this handler is only subscribed in
					// Register.
					Collections2.ArgumentList target =
						sourceMappings[fromControl];

					if (this.e76ae1b3a4fc4df59cdcd0a5161f5db0() != null) {

						NodeInterop.AccountState mainBean = this.e76ae1b3a4fc4df59cdcd0a5161f5db0().fb786cc79c5b41d99b5b7be8e812482a(target) as NodeInterop.AccountState;

						if (!NodeInterop.AccountState.e5c67d5ce8fa44c6ae81f729cda1a9ec(
							mainBean,
							fromControl.e76ae1b3a4fc4df59cdcd0a5161f5db0())) {

							base.__ncca93f3a7f65783231bac632().
								__n048a00a5325deb0a200d4835(
								base.__na83f482bb5e07fd02b786da8(),
								null);

							base.b0c6521c2331459ca00ee6337866df4e();
						}
					}
				}
			}
			catch (Exception ex)
			{

				e0090688aac44f0fa761bd6ba8e70a48.ErrorLog.__ndba6fbc67dbc14c490ae4130(ex);
			}
		}

		/// <summary>
		/// Returns null, not an empty builder, when nothing is registered or every linked editor is
		/// empty, so callers can tell "no filter" apart.
		/// </summary>
		protected virtual be61c904f0a54754b5383a15a15be9f7.FilterBuilder CollectValues()
		{

			be61c904f0a54754b5383a15a15be9f7.FilterBuilder result = null;

			if (sourceMappings != null) {

				foreach (KeyValuePair<
					__ne80fbfc7f84a1709a2810663.MonthEditor,
					Collections2.ArgumentList> mapping in sourceMappings) {

					if (mapping.Key.e76ae1b3a4fc4df59cdcd0a5161f5db0() != null) {

						if (result == null) {

							result = new be61c904f0a54754b5383a15a15be9f7.FilterBuilder();
						}

						result.__n5d2a31f0fb94555b07ffa482(
							new a0f64621e7994b5ba29fdd7ca135a92e.CommandBinding(
							mapping.Value,
							new __n75e926b375c5114baaabd3ff.__nc13bfe29f17bb412888faad0(
							mapping.Key.e76ae1b3a4fc4df59cdcd0a5161f5db0())));
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Fills the shared request object from the base and returns that same instance, so each
		/// call overwrites the settings of the previous one.
		/// </summary>
		protected virtual e01a426f18cb4db7b257782d582c6321.ChoiceItem CreateRequest(
			__ndaeeddf6ad49f13941c4e081.NavigationContext eventName)
		{

			base.__ne4a644c1fb80478df7373e57().__n5645f2fcc8516e72690f3e3d =
				eventName;

			base.__ne4a644c1fb80478df7373e57().e7c10efb7210463880bcde1539dc5601 =
				CreateSourceFilter(base.eb161b6dfc0b4d5491c31e1648dbf64c());

			if (base.__n5ddf9444e9901ec7b1839736() != null) {

				base.__ne4a644c1fb80478df7373e57().e7c10efb7210463880bcde1539dc5601.__n7ecdc5fb036280ecfafeae65(
					base.__n5ddf9444e9901ec7b1839736());
			}

			base.__ne4a644c1fb80478df7373e57().__ndd1ce43e8d3c6b1b682f5ebe =
				this.e76ae1b3a4fc4df59cdcd0a5161f5db0();

			base.__ne4a644c1fb80478df7373e57().__n4c85f55147dd20aa1afc32f2 = base.fb8f9db9c8554b5bbb8e8f7aa05e6f2c();

			// Once this box has a value, the flag copied from the base is forced to false.
			if (this.e76ae1b3a4fc4df59cdcd0a5161f5db0() != null) {

				base.__ne4a644c1fb80478df7373e57().__n4c85f55147dd20aa1afc32f2 = false;
			}

			base.__ne4a644c1fb80478df7373e57().e5283c137a3a45e6b6951dcdee7e0582 = true;

			return base.__ne4a644c1fb80478df7373e57();
		}

		/// <summary>
		/// Adds every registered target to the base filter, creating one if the base returned none.
		/// Without an expression, each target is first wrapped through the base call.
		/// </summary>
		public override NodeCollections.BindingResult CreateSourceFilter(
			__n89f1b015eb5295c7b2afc827.ActionContext expressionToUse)
		{

			NodeCollections.BindingResult result =
				base.CreateSourceFilter(expressionToUse);

			if (sourceMappings != null &&
				sourceMappings.Count > 0) {

				if (result == null) {

					result = new NodeCollections.BindingResult();
				}

				foreach (Collections2.ArgumentList target in sourceMappings.Values) {

					if (expressionToUse != null)
					{
						result.__n3b53c5f0766d7c0c056f19b4(
							target);
					}
					else {

						result.__n3b53c5f0766d7c0c056f19b4(
							base.__na83f482bb5e07fd02b786da8().de9ce261aa4346c9a50bbb7aa2022a53(
							true,
							new Collections2.ArgumentList[] {
							target,
						}));
					}
				}
			}

			return result;
		}

		#endregion

		#region Overrides

		#region Protected

		protected override void OnRaisedGuarded(
			object sender,
			EventArgs e)
		{

			try
			{

				directLookup = true;

				ProcessLookup();
			}
			catch (Exception ex)
			{

				e0090688aac44f0fa761bd6ba8e70a48.ErrorLog.__ndba6fbc67dbc14c490ae4130(
					ex);
			}
			finally
			{

				directLookup = false;
			}
		}

		/// <summary>
		/// With no Resolving subscriber, the lookup goes straight to CompleteLookup. A direct
		/// lookup ignores any filter the handler supplies; that filter is used only on the
		/// non-direct path.
		/// </summary>
		protected override void ProcessLookup()
		{

			if (Resolving != null) {

				__nf87f53a98b6626e6df5f6c2c.e0db15238c8143efa51c01810f9b250d e = new __nf87f53a98b6626e6df5f6c2c.e0db15238c8143efa51c01810f9b250d(
					base.afd1d5bb461745ffad5f06d874a9f67f());

				Resolving(
					this,
					e);

				if (directLookup ||
					e.c0bf336e0ed84d5e9ca4dd3e73807063() == null) {

					CompleteLookup();
				}
				else {

					LookupWithFilter(
						e);
				}
			}
			else {

				CompleteLookup();
			}
		}

		#endregion

		#endregion

		#region Private Methods

		/// <summary>
		/// Runs the handler's filter. One result is taken as is and exactly two open a chooser
		/// window. Zero or any other count passes null as the new selection.
		/// </summary>
		private void LookupWithFilter(
			__nf87f53a98b6626e6df5f6c2c.e0db15238c8143efa51c01810f9b250d e)
		{

			be61c904f0a54754b5383a15a15be9f7.FilterBuilder filter =
				e.c0bf336e0ed84d5e9ca4dd3e73807063();

			// This adds to the builder the Resolving handler returned, so the handler's object is
			// changed.
			if (base.__nac4144a6ab76659781a82767() != null) {

				filter.__n5d2a31f0fb94555b07ffa482(
					base.__nac4144a6ab76659781a82767());
			}

			__n93a7a099ca4245ab5a6b1737.__n7230b67a13a25505fedb80f9 eventArgs = new __n93a7a099ca4245ab5a6b1737.__n7230b67a13a25505fedb80f9(
				this.__nd0265044761e4ab6fd2d2272(),
				filter);

			if (base.b093150ff98e4d9a87f96e2ba02a50ba() != null) {

				eventArgs.b8ead51481c4457f9ccdffa2de0ff8b2().__n3b53c5f0766d7c0c056f19b4(
					base.b093150ff98e4d9a87f96e2ba02a50ba());
			}
			else {

				eventArgs.b8ead51481c4457f9ccdffa2de0ff8b2().__n9804968a9b762bb1de133ad8(
					NodeInterop.AccountState.e067c93649d742f4b7b512bb45474475);
			}

			eventArgs.b8ead51481c4457f9ccdffa2de0ff8b2().__n7ecdc5fb036280ecfafeae65(
				base.__ne4a644c1fb80478df7373e57().e7c10efb7210463880bcde1539dc5601);

			((d3d9f5df1732485dafa3fc5b775ac2cb.IParameterStore)eventArgs).d220b72d0ed74cf68f72eff6ec8f0b8e = 2;

			b20ac3db5d2c49d49b672db1970a8c3c.__n6ab77de7871670a098605d88 result =
				eventArgs.__n33472299f4688e726a36a1b4();

			NodeInterop.AccountState newBean = null;

			if (result.Count == 1) {

				newBean = result.cf1ee06bf69c4326931c6454770f5810(0);

			}
			else {

				if (result.Count == 2) {

					e01a426f18cb4db7b257782d582c6321.ChoiceItem newItem = new e01a426f18cb4db7b257782d582c6321.ChoiceItem();

					((__n55a663278b2116717b231f60.IMenuCommandInfo)newItem).__n8a6dd63c0158f9e29211c031 =
						this.__nd0265044761e4ab6fd2d2272();

					((__n55a663278b2116717b231f60.IMenuCommandInfo)newItem).__n8fe97e1e71fe444aa2c47459 =
						e.__n6969f5a3919eaea31abfec3b();

					newItem.__n5645f2fcc8516e72690f3e3d = filter;

					newItem.e7c10efb7210463880bcde1539dc5601 = eventArgs.b8ead51481c4457f9ccdffa2de0ff8b2();

					newItem.__n4c85f55147dd20aa1afc32f2 = false;

					newBean = b511d9f615354bde841e08c24371f45c.WindowManager.e3814a3fa4394975a02bcea869aa3782(
						newItem);
				}
			}

			this.bf82b1e495f14075b9e46315074868f2(
				newBean,
				false);
		}

		/// <summary>
		/// Raises Searched and merges the linked-editor filter into the shared request for this
		/// lookup only. The saved filter is put back at the end, so linked values do not pile up
		/// across lookups.
		/// </summary>
		private void CompleteLookup()
		{

			if (Searched != null) {

				Searched(
					this,
					new EventArgs());
			}

			__ndaeeddf6ad49f13941c4e081.NavigationContext indexEventArgument = base.__ne4a644c1fb80478df7373e57().def36fa6f73a41c7a52e4e6c76b331cb;

			be61c904f0a54754b5383a15a15be9f7.FilterBuilder collected =
				CollectValues();

			if (collected != null) {

				if (indexEventArgument == null) {

					base.__ne4a644c1fb80478df7373e57().def36fa6f73a41c7a52e4e6c76b331cb = collected;
				}
				else {

					// The filters are combined in a new builder, so the saved original stays
					// unchanged for the restore at the end.
					be61c904f0a54754b5383a15a15be9f7.FilterBuilder indexEventArgument2 =
						new be61c904f0a54754b5383a15a15be9f7.FilterBuilder();

					indexEventArgument2.__n5d2a31f0fb94555b07ffa482(
						collected);

					indexEventArgument2.__n5d2a31f0fb94555b07ffa482(
						base.__ne4a644c1fb80478df7373e57().def36fa6f73a41c7a52e4e6c76b331cb);

					base.__ne4a644c1fb80478df7373e57().def36fa6f73a41c7a52e4e6c76b331cb = indexEventArgument2;
				}
			}

			if (directLookup) {

				// The window may return a collection, from which only the first record is used and
				// an empty one is ignored, or a single record. Any other result changes nothing.
				object result =
					b511d9f615354bde841e08c24371f45c.WindowManager.fd6be54c8cc041b9af5d806883382964(
					CreateRequest(
					base.e649d70312c24e1f98d3a687e09331ba()),
					true);

				if (result is b20ac3db5d2c49d49b672db1970a8c3c.__n6ab77de7871670a098605d88) {

					b20ac3db5d2c49d49b672db1970a8c3c.__n6ab77de7871670a098605d88 beans =
						(b20ac3db5d2c49d49b672db1970a8c3c.__n6ab77de7871670a098605d88) result;

					if (beans.Count > 0) {

						bf82b1e495f14075b9e46315074868f2(
							beans.cf1ee06bf69c4326931c6454770f5810(0),
							false);
					}
				}
				else {

					if (result is NodeInterop.AccountState) {

						bf82b1e495f14075b9e46315074868f2(
							(NodeInterop.AccountState) result,
							false);
					}
				}
			}
			else {

				// On the non-direct path, when the base check is false the selection is set to
				// null with true before the base lookup runs.
				if (!base.b8a2fec39f3a404bbd388fa755ddae74()) {

					bf82b1e495f14075b9e46315074868f2(
						null,
						true);
				}

				base.ProcessLookup();
			}

			base.__ne4a644c1fb80478df7373e57().def36fa6f73a41c7a52e4e6c76b331cb = indexEventArgument;
		}

		/// <summary>
		/// Acts only when the base condition holds and this box has a value. The fourth lookup
		/// argument is filled in first if it is missing. Exceptions are logged.
		/// </summary>
		private void OnEditorDoubleClick(
			object sender,
			EventArgs e)
		{

			try
			{

				if (base.__nfe0b2818906e4185c80ffab3() &&
					this.e76ae1b3a4fc4df59cdcd0a5161f5db0() != null) {

					if (base.bf073dd3665b4fb697d05c5f9ff36dba() == null) {

						base.__n572e10f81eddbdcbaa37f506(
							ccacff198d5541f183dcce4b8909e206.d1e0bd4b40a048beb417fa19385b9cc3());
					}

					NodeInterop.AccountState beanRecord = 
						dc3bc119b77e42f0b1cde8dbaea63381.d3f91bebc9664a01ae05b490227cf87f.a9670e5efcb3432395c3e4061ee15d15(
						this.e76ae1b3a4fc4df59cdcd0a5161f5db0(),
						base.__n4b8653fe69d4c6fa89fd525b(),
						base.__n0a19d4e943b8d376cc731ddb(),
						base.bf073dd3665b4fb697d05c5f9ff36dba()) as NodeInterop.AccountState;

					if (beanRecord != null && beanRecord.__n8f757f49b295fa3433e3df90(true)) {

						// These two static calls bracket the base call.
						ccacff198d5541f183dcce4b8909e206.__n08733742032e5fd66f091d96();
						base.b0c6521c2331459ca00ee6337866df4e();
						ccacff198d5541f183dcce4b8909e206.__nbe008e84c471f4ed0660aaa7();
					}
				}
			}
			catch (Exception ex)
			{

				e0090688aac44f0fa761bd6ba8e70a48.ErrorLog.__ndba6fbc67dbc14c490ae4130(ex);
			}
		}

		/// <summary>
		/// F3 runs a direct lookup and marks the key handled. Unlike OnRaisedGuarded, exceptions
		/// are not caught here; only the flag is reset.
		/// </summary>
		private void OnEditorKeyDown(
			object sender,
			KeyEventArgs e)
		{

			switch (e.KeyCode)
				{

					case Keys.F3: {

						try {

							directLookup = true;

							ProcessLookup();
						}
						finally {

							directLookup = false;
						}

						e.Handled = true;

						break;
					}
				}
		}

		#endregion
	}
}
