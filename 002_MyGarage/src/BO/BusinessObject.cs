using System;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;

using MyGarage.DC;

namespace MyGarage.BO
{
	/// <summary>
	/// Base class for all business objects.
	/// An overview object for all BusinessObjects. Defines and exposes
	/// events and methods which notify subclasses of a required event.
	/// </summary> 
	/// <remarks>
	/// The Business Object provides the VALUE to the business. Defines
	/// the properties and methods which expose functionality. Encapsulates
	/// data items selected from the database and binds them to business rules allowing
	/// them to be viewed and manipulated in this encapsulated way.
	/// </remarks>
	public class BusinessObject
	{
		#region Privates
		private RulesBrokenEventHandler rulesBrokenHandler;
		private IsDirtyEventHandler isDirtyHandler;
		/// <summary>
		/// Holds each broken rule name at most once, in the order first broken; its count decides
		/// IsValid and BrokenRuleCount.
		/// </summary>
		private ArrayList _BrokenRules = new ArrayList();
		#endregion

		#region Events
		/// <summary>
		/// Event fired when a broken rule purpose occurs.
		/// Consumer classes receive notification of the object
		/// rules being broken.
		/// </summary>
		public event RulesBrokenEventHandler RulesBroken
		{
			// . implemented so rules events are thread safe
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{ rulesBrokenHandler += value; }
			// Synchronized locks on this instance for each add and remove; the raise in RuleBroken
			// and MakeDirty reads the handler field without that lock.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{ rulesBrokenHandler -= value; }
		}

		/// <summary>
		/// Event fired when consumer needs notification that the object
		/// has been modified. 
		/// </summary>
		public event IsDirtyEventHandler OnIsDirty
		{
			// . implemented so rules events are thread safe
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{ isDirtyHandler += value; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{ isDirtyHandler -= value; }
		}
		#endregion
		#region GetSetMethods
		/// <summary>
		/// Public determination on whether this object has been saved.
		/// </summary>
		public bool IsNew
		{
			// An ID of 0 means never stored; DoSave relies on this to choose AddNew over Update.
			get { return ID == 0; }
		}
		/// <summary>
		/// Determines whether the object passes the rule test
		/// </summary>
		public bool IsValid
		{
			get { return _BrokenRules.Count == 0; }
		}
		/// <summary>
		/// Primary key of the object
		/// </summary>
		public Int32 ID
		{
			// BaseProps is null until assigned, so ID, IsNew and every save path need it set
			// first.
			get { return BaseProps.ID; }
			set { BaseProps.ID = value; }
		}
		#endregion

		/// <summary>
		/// Used by DoSave, Delete and Undelete; must be assigned before any of them reach the
		/// database.
		/// </summary>
		internal MyGarage.DC.dc_Base objDC;



		internal MyGarage.Props.BaseProps BaseProps;
		/// <summary>
		/// A pending delete also counts as a change, so IsDirty stays true while this is set.
		/// </summary>
		internal bool mb_DeleteOnSave; 

		#region RuleMethods
		/// <summary>
		/// Called from any property implemented in the derived BO which has a rule which can
		/// be broken. If the rule is broken the BO counts the broken rules and invokes
		/// an event so that any consumer is notified.
		/// </summary>
		/// <param name="RuleName">The name of the rule that has been broken.</param>
		/// <param name="RuleBroken">True if the rule is broken, otherwise False to 
		/// signal the rule is not broken (if was broken before).</param>
		protected void RuleBroken(string RuleName, bool RuleBroken)
		{
			// the rule bas been broken
			if(RuleBroken)
			{
				// first determine if this rule broken is not already in the list,
				// otherwise we will add it twice, broken rules can only occur once.
				if(! _BrokenRules.Contains(RuleName))
				{
					// add this rule to the collection of broken rules
					_BrokenRules.Add(RuleName);

					// notify any consumer that we are broken. If nothing is referring
					// to RulesBroken event then the handler is null and thus not fired/broadcast.
					if(rulesBrokenHandler != null) rulesBrokenHandler.Invoke(this, _BrokenRules.Count);
				}
			}
			else
			{
				// the rule may have been broken before and has now been fixed.
				// must determine if this rule is in the collection 
				if(_BrokenRules.Contains(RuleName))
				{
					// remove the rule
					_BrokenRules.Remove(RuleName);

					// notify all consumers the rule has been fixed, or no longer broken
					if(rulesBrokenHandler != null) rulesBrokenHandler.Invoke( this, _BrokenRules.Count);
				}
			}
		}
		/// <summary>
		/// Returns the first reason for the BO not being valid. If there are
		/// no rules broken then will return blank.
		/// </summary>
		/// <returns>Empty string, or first rule broken description</returns>
		public string InvalidReason()
		{
			// Returns the oldest rule still broken, since names are appended and removed in place.
			if(! IsValid)
				return _BrokenRules[0].ToString();

			return "";
		}

		/// <summary>
		/// Number of broken rules.
		/// </summary>
		public int BrokenRuleCount
		{
			get
			{
				return _BrokenRules.Count;
			}
		}
		#endregion

		#region GetSetMethods
		/// <summary>
		/// To be used by subclasses when wishing to update a String value,
		/// and verify the object will be notified of the change.
		/// </summary>
		/// <param name="s_Destination">Destination field to be Get/Set/Triggered</param>
		/// <param name="s_value">Value to set</param>
		internal void SetValue(ref string s_Destination, string s_value)
		{
			// no need to LOG to LOG any change.. no change ;-)
			if(s_value.ToString() != s_Destination.ToString())
			{
				// . assign
				s_Destination = s_value;
				// trigger the IsDirty event, if object has changed.
				MakeDirty();
			}
		}
		/// <summary>
		/// To be used by subclasses when wishing to update a String value,
		/// and verify the object will be notified of the change.
		/// </summary>
		/// <param name="s_Destination">Destination field to be truncated</param>
		/// <param name="s_value">Value to set</param>
		/// <param name="i_Length">Maximum length of string</param>
		internal void SetValue(ref string s_Destination, string s_value, int i_Length)
		{
			// no need to log any change.. no change ;-)
			if(s_value.ToString() != s_Destination.ToString())
			{
				//  . if length of the supplied string is greater than the maximum length it is to be
				if(s_value.Length > i_Length)
					// split the string
					s_Destination = s_value.Substring(0, i_Length);
				else
					// . assign
					s_Destination = s_value;
				// trigger the IsDirty event, if object has changed.
				MakeDirty();
			}
		}
		/// <summary>
		/// To be used by subclasses when wishing to update a Integer value
		/// and verify the object will be notified of the change
		/// </summary>
		/// <param name="i_Destination">Integer value to be updated</param>
		/// <param name="i_value">Value to assign</param>
		internal void SetValue(ref int i_Destination, int i_value)
		{
			// no need to LOG to LOG any change.. no change ;-)
			if(i_value != i_Destination)
			{
				// .. update
				i_Destination = i_value;
				// trigger the IsDirty event
				MakeDirty();
			}
		}
		/// <summary>
		/// To be used by subclasses when wishing to update a Datetime value
		/// and verify the object will be notified of the change
		/// </summary>
		/// <param name="dt_Destination">DateTime value to be updated</param>
		/// <param name="dt_value">Value to assign</param>
		internal void SetValue(ref DateTime dt_Destination, DateTime dt_value)
		{
			// no need to LOG to LOG any change.. no change ;-)
			if(dt_value.Ticks != dt_Destination.Ticks)
			{
				// .. update
				dt_Destination = dt_value;
				// trigger the IsDirty event
				MakeDirty();
			}
		}
				/// <summary>
		/// To be used by subclasses when wishing to update a Float value
		/// and verify the object will be notified of the change
		/// </summary>
		/// <param name="sn_Destination">Single value to be updated</param>
		/// <param name="sn_value">Value to assign</param>
		internal void SetValue(ref float sn_Destination, float sn_value)
		{
			// LOGIC: IF not equal in content THEN changed
			if(!sn_value.Equals(sn_Destination))
			{
				// float.Equals treats NaN as equal to NaN, so assigning NaN over NaN does not mark
				// the object dirty.
				sn_Destination = sn_value;
				// .. update
				MakeDirty();
			}
		}
		/// <summary>
		/// To be used by subclasses when wishing to update a Decimal value
		/// and verify the object will be notified of the change.
		/// </summary>
		/// <param name="_Destination">Decimal value to be updated</param>
		/// <param name="_value">Value to assign</param>
		internal void SetValue(ref decimal _Destination, decimal _value)
		{
			// no need to LOG to LOG any change.. no change ;-)
			if(!_value.Equals(_Destination))
			{
				// . update
				_Destination = _value;
				// . inform everyone I have been quietly modified
				MakeDirty();
			}
		}
		/// <summary>
		/// To be used by subclasses when wishing to update a Boolean value
		/// and verify the object will be notified of the change.
		/// </summary>
		/// <param name="_Destination">Boolean value to be updated</param>
		/// <param name="_value">Value to assign</param>
		internal void SetValue(ref bool _Destination, bool _value)
		{
			// no need to LOG to LOG any change.. no change ;-)
			if(!_value.Equals(_Destination))
			{
				// . update
				_Destination = _value;
				// . inform everyone I have been quietly modified
				MakeDirty();
			}

		}
		/// <summary>
		/// To be used by subclasses when wishing to update a Image value
		/// and verify the object will be notified of the change.
		/// </summary>
		/// <param name="_Destination">Image value to be updated</param>
		/// <param name="_value">Value to assign</param>
		internal void SetValue(ref System.Drawing.Image _Destination, System.Drawing.Image _value)
		{
			// sssigning an image comparrison method is a little overkill, so I didn't :-)
			_Destination = _value;
			// . inform everyone I have been quietly modified
			MakeDirty();
		}
		#endregion

		/// <summary>
		/// For internal use only, to force an IsDirty event a consumer of this
		/// object should rely on OnIsDirty event.
		/// </summary>
		internal void MakeDirty()
		{
			// set our changed property flag
			mb_IsDirty = true;
            	
			// fire the changed event?
			if(isDirtyHandler != null)
				isDirtyHandler(this, mb_IsDirty);
		}
		#region Edit
		/// <summary>
		/// Call this if your business object has suffered a change and you wish
		/// to reset the notifier. Useful for cancel buttons and to reinforce that
		/// the obejct has been saved.
		/// </summary>
		public void BeginEdit()
		{
			// Clears only the edit flag; a pending delete still keeps IsDirty true. The event
			// fires even if the object was already clean.
			mb_IsDirty = false;
            // notify the world that I am no longer dirty
			if(isDirtyHandler != null)
				isDirtyHandler(this, mb_IsDirty);
				
		}
		/// <summary>
		/// Boolean value indicating whether the object has been modified
		/// since the last database update.
		/// </summary>
		public virtual bool IsDirty
		{
			get
			{
				return mb_IsDirty || mb_DeleteOnSave;
			}
		}
		/// <summary>
		/// Set by MakeDirty, cleared by BeginEdit and after a successful save.
		/// </summary>
		bool mb_IsDirty;
		/// <summary>
		/// While set, Save is ignored and only ChildSave writes, so the owning object controls when
		/// this one is stored.
		/// </summary>
		bool mb_ChildEdit;

		/// <summary>
		/// This object is to become a child of another business object which owns the save
		/// </summary>
		public void BeginChildEdit()
		{
			// Clears the change flag before the object is handed to its owner, so only later edits
			// count.
			BeginEdit();
			mb_ChildEdit = true;
		}
		#endregion

		/// <summary>
		/// A child-edit object ignores this call; its owner must call ChildSave instead.
		/// </summary>
		public virtual void Save()
		{
			if(! mb_ChildEdit)
				DoSave();
		}

		/// <summary>
		/// Does nothing unless BeginChildEdit was called first.
		/// </summary>
		public virtual void ChildSave()
		{
			if(mb_ChildEdit)
				DoSave();
		}

		private void DoSave()
		{
			if(DeleteOnSave)
			{
				// Clearing the child flag first makes Delete take the database path rather than
				// just set the flag again. For a never-stored object Delete then writes nothing
				// and the delete flag stays set.
				mb_ChildEdit = false;
				this.Delete();
				return;
			}
            
			// When rules are broken nothing is written and the change flag is kept, so the object
			// stays dirty.
			if(IsValid)
			{
				// AddNew's return becomes the key, so the next save updates this record instead of
				// adding another.
				if(IsNew)
					// . Add to database
					this.ID = objDC.AddNew(this.BaseProps);
				else
					// . Update the existing database record
					objDC.Update(this.BaseProps);

				// change the status back as the object has been updated in the database
				this.BeginEdit();
			}
			else
			{
				// rules are broken, inform the user we cannot save
				MessageBox.Show("Error Saving:" + this.InvalidReason());
			}
		}

		/// <summary>
		/// The value of this boolean is used to determine whether we should delete the object
		/// when encountering a call to Save
		/// </summary>
		public bool DeleteOnSave
		{
			get { return mb_DeleteOnSave; }
			set { mb_DeleteOnSave = value; }
		}

		/// <summary>
		/// Delete the object, and release its Primary Key from the database
		/// </summary>
		public virtual void Delete()
		{
			// delete-on-save
			if(mb_ChildEdit)
			{
				// A child only marks itself; the database delete happens when the owner calls
				// ChildSave.
				mb_DeleteOnSave = true;
				return;
			}

			// A never-stored object has no record to remove, and the flag is not set.
			if(! IsNew)
			{
				//. Delete from database
				this.objDC.Delete(this.ID);

				// Marks the object as deleted, which makes IsDeleted and IsDirty true.
				mb_DeleteOnSave = true;
			}
		}

		/// <summary>
		/// Undeletes the object. A child edit only clears its delete-on-save flag.
		/// </summary>
		public virtual void Undelete()
		{
			// delete-on-save
			if(mb_ChildEdit)
			{
				// Mirrors Delete: a child only clears the mark, so its next ChildSave saves
				// normally.
				mb_DeleteOnSave = false;
				return;
			}

			// After DoSave has deleted a child, the child flag is clear, so this path restores the
			// stored record.
			if(! IsNew)
			{
				//. Undelete
				this.objDC.UnDelete(this.ID);

				mb_DeleteOnSave = false;
			}
		}

		/// <summary>
		/// Method to load the specific business object from its key
		/// </summary>
		/// <param name="i_Index">The primary key value</param>
		/// <remarks>
		/// This method is VIRTUAL as derived classes supply all functionality,
		/// this will always resolve at run time to the object correct method.
		/// </remarks>
		public virtual void Load(int i_Index)
		{
            
		}

		/// <summary>
		/// Will cause the object to be reverted to the version it was around the sacrosect, 
		/// will also delete a new object which has not bee saved to the db.
		/// </summary>
		public void CancelEdit()
		{
			if(mb_ChildEdit)
			{
				if(! IsNew)
				{
					// Load is virtual and the base body does nothing, so the revert only works
					// where a derived class fills it in.
					this.Load(this.ID);
				}
				else
				{
					// A new child is marked for deletion; when the owner saves, Delete finds ID 0
					// and nothing is ever written.
					mb_DeleteOnSave = true;
				}
			}
		}

		/// <summary>
		/// Public property which determines if the object marked for deletion
		/// </summary>
		public bool IsDeleted
		{
			get
			{
				return mb_DeleteOnSave;
			}
		}
	}
}
