/*
 * SpellCheckerHandlerBase runs a check as three ordered steps, and the after step runs even when
 * the core step throws. FormFocusSpy walks a form's control tree and records each control the
 * spell checker accepts. When CheckControlsInParentContainer is on, it hooks Enter, VisibleChanged
 * and Disposed on those controls. It also sets or clears the spell checker's text-edit
 * subscription according to GetShowSpellCheckMenu. It walks the tree again when the form changes
 * or OptionChanged fires, and it follows the form's ControlAdded and ControlRemoved events. Focus
 * starts a check in as-you-type mode, and hiding or disposing the edited control disposes the
 * spell checker's manager.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraSpellChecker;
using DevExpress.XtraSpellChecker.Localization;
using DevExpress.XtraSpellChecker.Menu;
namespace DevExpress.XtraSpellChecker.Native {
	public abstract class SpellCheckerHandlerBase : IDisposable {
		SpellChecker spellChecker;
		public SpellCheckerHandlerBase(SpellChecker spellChecker) { this.spellChecker = spellChecker; }
		public SpellChecker SpellChecker { get { return spellChecker; } }
		/// <summary>
		/// The finally block runs DoAfterCheck even if DoCheckCore throws, so any before and after
		/// steps stay paired.
		/// </summary>
		public virtual void Check() {
			DoBeforeCheck();
			try {
				DoCheckCore();
			} finally {
				DoAfterCheck();
			}
		}
		protected abstract void DoBeforeCheck();
		protected abstract void DoCheckCore();
		protected abstract void DoAfterCheck();
		#region IDisposable Members
		/// <summary>
		/// Dispose only drops the reference, so SpellChecker returns null afterwards.
		/// </summary>
		public void Dispose() {
			spellChecker = null;
		}
		#endregion
	}
	/// <summary>
	/// All three steps are empty, so Check on this handler has no effect.
	/// </summary>
	public class SpellCheckerOnDemandHandler : SpellCheckerHandlerBase {
		public SpellCheckerOnDemandHandler(SpellChecker spellChecker)
			: base(spellChecker) {
		}
		protected override void DoBeforeCheck() { }
		protected override void DoCheckCore() { }
		protected override void DoAfterCheck() { }
	}
	#region FormFocuSpy
	public class FormFocusSpy : IDisposable {
		Control form;
		SpellChecker spellChecker;
		/// <summary>
		/// These are the controls accepted during walks or on ControlAdded; StartWatch and
		/// StopWatch act only on members of this list.
		/// </summary>
		List<Control> controls = new List<Control>(); 
		public FormFocusSpy(Control form, SpellChecker spellChecker) {
			this.spellChecker = spellChecker;
			// The options subscription lasts until Dispose removes it.
			this.SpellChecker.CheckAsYouTypeOptions.OptionChanged += new EventHandler(OnOptionChanged);
			Form = form;
		}
		void OnOptionChanged(object sender, EventArgs e) {
			if (IsFormValid()) {
				ProcessFormControls(Form);
			}
		}
		public Control Form {
			get { return form; }
			set {
				// Assigning the same form does nothing. A different form first has the old form's
				// ControlAdded and ControlRemoved handlers removed. A null or disposed new form is
				// stored without being hooked or walked.
				if (form != value) {
					UnsubscribeFromFormEvents();
					form = value;
					if (IsFormValid()) {
						SubscribeToFormEvents();
						ProcessFormControls(Form);
					}
				}
			}
		}
		public SpellChecker SpellChecker { get { return spellChecker; } }
		protected virtual bool CanCheckControl(Control control) {
			return spellChecker.CanCheckControlQuiet(control);
		}
		protected virtual void ProcessFormControlsCore(Control container) {
			if(container == null)
				return;
			// A checkable control is recorded and its children are still walked below, so nested
			// editors are reached too.
			if (CanCheckControl(container)) {
				controls.Add(container);
				if (SpellChecker.CheckAsYouTypeOptions.CheckControlsInParentContainer) {
					SubscribeToControlEvents(container);
				}
				// Both branches remove the text-edit subscription first, and only controls that
				// show the spell check menu get it back.
				if(SpellChecker.GetShowSpellCheckMenu(container)) {
					SpellChecker.UnsubscribeFromTextEditEvent(container);
					SpellChecker.SubscribeToTextEditEvent(container);
				}
				else {
					SpellChecker.UnsubscribeFromTextEditEvent(container);
				}
			}
			if(container.Controls.Count > 0) {
				for(int i = 0; i < container.Controls.Count; i++)
					ProcessFormControlsCore(container.Controls[i]);
			}
		}
		void SubscribeToControlEvents(Control control) {
			control.Enter += new EventHandler(OnControlGotFocus);
			control.VisibleChanged += new EventHandler(OnControlVisibleChanged);
			control.Disposed += new EventHandler(OnControlDisposed);
		}
		void UnsubscribeFromControlEvents(Control control) {
			// Removing with a fresh delegate works because delegate equality compares target and
			// method; removing a handler that was never added has no effect.
			control.Enter -= new EventHandler(OnControlGotFocus);
			control.VisibleChanged -= new EventHandler(OnControlVisibleChanged);
			control.Disposed -= new EventHandler(OnControlDisposed);
		}
		internal void StopWatch(Control control) {
			if (controls.Contains(control))
				UnsubscribeFromControlEvents(control);
		}
		internal void StartWatch(Control control) {
			if(controls.Contains(control))
				SubscribeToControlEvents(control);
		}
		/// <summary>
		/// Handlers on the container's descendants are removed before the walk, so walking again
		/// does not attach them twice.
		/// </summary>
		public virtual void ProcessFormControls(Control container) {
			UnsubscribeFromEvents(container);
			ProcessFormControlsCore(container);
		}
		void OnControlGotFocus(object sender, EventArgs e) {
			if(spellChecker.SpellCheckMode == SpellCheckMode.AsYouType)
				SpellChecker.CheckControlWhenGotFocus(sender as Control);
		}
		void OnControlVisibleChanged(object sender, EventArgs e) {
			Control control = sender as Control;
			// Only hiding is handled; showing the control again does not create a manager.
			if(!control.Visible)
				DisposeCheckAsYouTypeManager(control);
		}
		void OnControlDisposed(object sender, EventArgs e) {
			Control control = sender as Control;
			UnsubscribeFromControlEvents(control);
			DisposeCheckAsYouTypeManager(control);
		}
		void DisposeCheckAsYouTypeManager(Control control) {
			if(SpellChecker.SpellCheckMode != SpellCheckMode.AsYouType)
				return;
			// The manager is disposed only when the hidden or disposed control is the one it
			// currently edits.
			if(object.ReferenceEquals(control, SpellChecker.Manager.EditControl))
				SpellChecker.DisposeManager();
		}
		bool IsFormValid() { return Form != null && !Form.IsDisposed;  }
	#region SubscribeUnsubscribeToFormEvents
		protected virtual void SubscribeToFormEvents() {
			if (IsFormValid()) {
				Form.ControlAdded += new ControlEventHandler(OnControlAdded);
				Form.ControlRemoved += new ControlEventHandler(OnControlRemoved);
			}
		}
		protected virtual void UnsubscribeFromFormEvents() {
			if (IsFormValid()) {
				Form.ControlAdded -= new ControlEventHandler(OnControlAdded);
				Form.ControlRemoved -= new ControlEventHandler(OnControlRemoved);
			}
		}
		/// <summary>
		/// Only the removed control itself is unhooked and dropped from the list; its children are
		/// not visited.
		/// </summary>
		protected virtual void OnControlRemoved(object sender, ControlEventArgs e) {
			UnsubscribeFromControlEvents(e.Control);
			SpellChecker.UnsubscribeFromTextEditEvent(e.Control);
			controls.Remove(e.Control);
		}
		/// <summary>
		/// A checkable control is handled like one step of the walk, but its children are not
		/// walked. A control that is not checkable but has children is passed to
		/// ProcessFormControls, which does walk them.
		/// </summary>
		protected virtual void OnControlAdded(object sender, ControlEventArgs e) {
			if (CanCheckControl(e.Control)) {
				controls.Add(e.Control);
				if (SpellChecker.CheckAsYouTypeOptions.CheckControlsInParentContainer) {
					SubscribeToControlEvents(e.Control);
				}
				SpellChecker.UnsubscribeFromTextEditEvent(e.Control);
				if(SpellChecker.GetShowSpellCheckMenu(e.Control)) {
					SpellChecker.SubscribeToTextEditEvent(e.Control);
					return;
				}
			}
			else {
				if (e.Control.Controls.Count > 0) {
					ProcessFormControls(e.Control);
				}
			}
		}
	#endregion
		/// <summary>
		/// Disposed controls are skipped when unhooking but are still cleared from the list; then
		/// the form's own handlers are removed.
		/// </summary>
		protected virtual void UnsubscribeFromEvents() {
			for (int i = 0; i < controls.Count; i++) {
				if (!controls[i].IsDisposed) {
					UnsubscribeFromControlEvents(controls[i]);
					SpellChecker.UnsubscribeFromTextEditEvent(controls[i]);
				}
			}
			controls.Clear();
			UnsubscribeFromFormEvents();
		}
		/// <summary>
		/// Goes depth first through the descendants. For form, then panel, then textbox, the panel
		/// is unhooked and removed, and then the textbox. Disposed controls are removed from the
		/// list without unhooking.
		/// </summary>
		protected virtual void UnsubscribeFromEvents(Control container) {
			for (int i= 0; i < container.Controls.Count; i++) {
				if (!container.Controls[i].IsDisposed) {
					UnsubscribeFromControlEvents(container.Controls[i]);
					SpellChecker.UnsubscribeFromTextEditEvent(container.Controls[i]);
				} 
				controls.Remove(container.Controls[i]);
				UnsubscribeFromEvents(container.Controls[i]);
			}
		}
		#region IDisposable Members
		public void Dispose() {
			// Unsubscribing uses SpellChecker, so it must come before spellChecker is set to null.
			UnsubscribeFromEvents();
			SpellChecker.CheckAsYouTypeOptions.OptionChanged -= new EventHandler(OnOptionChanged);
			form = null;
			spellChecker = null;
		}
		#endregion
	}
	#endregion
}
