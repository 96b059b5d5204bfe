/*
 * Exposes one attribute of a render node to bindings through the node's typed accessors, chosen by
 * the attribute's type. Reads box the node's current value. Writes unbox the incoming object to
 * the matching type, store it on the node and ask the plugin to redraw. The setter raises no
 * change notice, so Update must be called when the view should re-read the value.
 */
using ManagedOctane;
using OctaneUIVM;
using System;
using System.Text;

namespace OctaneUI
{
	internal class AttributeViewModel : NotificationObject
	{
		private ApiNode _node;
		private ApiAttributeInfo _info;

		/// <summary>
		/// Only Name copes with this state, returning an empty string. Type and Value need the node
		/// and info from the other constructor.
		/// </summary>
		public AttributeViewModel()
		{
		}

		internal AttributeViewModel(ApiNode node, ApiAttributeInfo info)
		{
			_node = node;
			_info = info;
		}

		public string Name
		{
			get 
			{ 
				if (_node != null)
				{
					return _node.AttrName(_info.Id);
				}
				return "";
			}
		}

		public AttributeType Type
		{
			get { return _info.Type; }
		}

		public object Value
		{
			get
			{
				// Each attribute type maps to its own getter, and string and file attributes share
				// one. Any type not listed yields null.
				switch (Type)
				{
					case AttributeType.AT_BOOL:
						return _node.GetBool(_info.Id);

					case AttributeType.AT_FLOAT:
						return _node.GetFloat(_info.Id);

					case AttributeType.AT_FLOAT2:
						return _node.GetFloat2(_info.Id);

					case AttributeType.AT_FLOAT3:
						return _node.GetFloat3(_info.Id);

					case AttributeType.AT_FLOAT4:
						return _node.GetFloat4(_info.Id);

					case AttributeType.AT_INT:
						return _node.GetInt(_info.Id);

					case AttributeType.AT_INT2:
						return _node.GetInt2(_info.Id);

					case AttributeType.AT_INT3:
						return _node.GetInt3(_info.Id);

					case AttributeType.AT_INT4:
						return _node.GetInt4(_info.Id);

					case AttributeType.AT_STRING:
					case AttributeType.AT_FILENAME:
						return _node.GetString(_info.Id);

					case AttributeType.AT_MATRIX:
						return _node.GetMatrix(_info.Id);

					default:
						return null;
				}
			}

			set
			{
				switch (Type)
				{
					case AttributeType.AT_BOOL:
						_node.Set(_info.Id, (bool)value);
						break;

					case AttributeType.ATTR_TYPE_ENUM:
						// The value must arrive as a boxed byte. Unboxing needs the exact type, so
						// a boxed int throws InvalidCastException before the widening to int.
						_node.Set(_info.Id, (int)(byte)value);
						break;

					case AttributeType.AT_FLOAT:
						_node.Set(_info.Id, (float)value);
						break;

					case AttributeType.AT_FLOAT2:
						_node.Set(_info.Id, (Float_2)value);
						break;

					case AttributeType.AT_FLOAT3:
						_node.Set(_info.Id, (Float_3)value);
						break;

					case AttributeType.AT_FLOAT4:
						_node.Set(_info.Id, (Float_4)value);
						break;

					case AttributeType.AT_INT:
						_node.Set(_info.Id, (int)value);
						break;

					case AttributeType.AT_INT2:
						_node.Set(_info.Id, (Int32_2)value);
						break;

					case AttributeType.AT_INT3:
						_node.Set(_info.Id, (Int32_3)value);
						break;

					case AttributeType.AT_INT4:
						_node.Set(_info.Id, (Int32_4)value);
						break;

					case AttributeType.AT_STRING:
					case AttributeType.AT_FILENAME:
						_node.Set(_info.Id, (string)value);
						break;

					case AttributeType.AT_MATRIX:
						_node.Set(_info.Id, (MatrixF)value);
						break;

					default:
						// Unhandled types return early, so nothing is stored and no redraw is
						// requested.
						return;
				}

				// Runs after every handled write so the renderer picks up the new value.
				OctanePlugin.Plugin_RenderTargetChanged();
			}
		}

		/// <summary>
		/// Makes bindings re-read Value from the node after it changed elsewhere.
		/// </summary>
		internal void Update()
		{
			RaisePropertyChanged("Value");
		}
	}
}
