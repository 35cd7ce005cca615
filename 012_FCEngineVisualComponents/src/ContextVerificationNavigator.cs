using System;
using System.Collections.Generic;

namespace FCEngine.VisualComponents
{
	/// <summary>
	/// Навигация при контекстной верификации
	/// </summary>
	internal class ContextVerificationNavigator : DisposableObject
	{
		/// <summary>
		/// Every event, property and navigation command is forwarded to this navigator. This class
		/// adds only the searches for unconfident and unverified fields over its linked list, and
		/// it disposes the navigator.
		/// </summary>
		VerificationNavigator _internalNavigator;

		/// <summary>
		/// Событие, сигнализирующее о том, что верификация завершена
		/// </summary>
		public event EventHandler VerificationCompleted
		{
			// Handlers are attached to the wrapped navigator, so that navigator is the one that
			// raises them.
			add { _internalNavigator.VerificationCompleted += value; }
			remove { _internalNavigator.VerificationCompleted -= value; }
		}

		/// <summary>
		/// Событие, сигнализирующее о том, что изменилось текущее верифицируемое поле
		/// </summary>
		public event EventHandler CurrentVerificationDescriptorChanged
		{
			add { _internalNavigator.CurrentVerificationDescriptorChanged += value; }
			remove { _internalNavigator.CurrentVerificationDescriptorChanged -= value; }
		}

		/// <summary>
		/// Инициализирует выполнение верификации в контексте
		/// </summary>
		/// <param name="navigator">Навигатор</param>
		public ContextVerificationNavigator(VerificationNavigator navigator)
		{
			_internalNavigator = navigator;
		}

		/// <summary>
		/// Получает ссылку на чистый "движок" для создания дополнительных объектов верификации
		/// Больше для целей инициализации
		/// </summary>
		public IEngine Engine { get { return _internalNavigator.Engine; } set { _internalNavigator.Engine = value; } }

		/// <summary>
		/// Получает текущее верифицируемое поле
		/// </summary>
		public VerificationDescriptor CurrentVerificationDescriptor
		{
			get { return _internalNavigator.CurrentVerificationDescriptor; }
		}

		/// <summary>
		/// Получает текущую верификационную сессию
		/// </summary>
		public IVerificationSession CurrentVerificationSession
		{
			get
			{
				return _internalNavigator.CurrentVerificationSession;
			}
		}

		/// <summary>
		/// Получает текущий набор ВИДимОВ
		/// </summary>
		public IVerificationWorkSet CurrentVerificationWorkSet
		{
			get
			{
				return _internalNavigator.CurrentVerificationWorkSet;
			}
		}

		/// <summary>
		/// Начало навигации
		/// </summary>
		public void StartNavigation()
		{
			_internalNavigator.StartNavigation();
		}

		/// <summary>
		/// Переход к следующей группе
		/// </summary>
		public virtual void NextVerificationGroup()
		{
			_internalNavigator.NextVerificationGroup();
		}

		/// <summary>
		/// Переход к следующему полю
		/// </summary>
		public void GoNext()
		{
			_internalNavigator.GoNext();
		}

		/// <summary>
		/// Получает следующий вериифицируемый объект
		/// </summary>
		public VerificationDescriptor Next
		{
			get
			{
				return _internalNavigator.Next;
			}
		}

		/// <summary>
		/// Переход к предыдущему полю
		/// </summary>
		public void GoPrevious()
		{
			_internalNavigator.GoPrevious();
		}

		/// <summary>
		/// Получает предыдущий вериифицируемый объект
		/// </summary>
		public VerificationDescriptor Previous
		{
			get
			{
				return _internalNavigator.Previous;
			}
		}

		/// <summary>
		/// Переход к следующему неуверенно распознанному полю
		/// </summary>
		public void NextUnconfidentField()
		{
			// The guard keeps CurrentLinkedListNode from being set to null when nothing lies
			// ahead. The search runs twice, once in the check and once for the move.
			if (NextUnconfidentFieldCanExecute())
			{
				LinkedListNode<VerificationDescriptor> descriptorNode = getNextUnconfidentDescriptorNode(true);
				_internalNavigator.CurrentLinkedListNode = descriptorNode;
			}
		}

		/// <summary>
		/// Определяет, возможен ли переход к следующему неуверенно распознанному полю
		/// </summary>
		public bool NextUnconfidentFieldCanExecute()
		{
			return getNextUnconfidentDescriptorNode(true) != null;
		}

		/// <summary>
		/// Переход к следующему неверифицированному объекту
		/// </summary>
		public void NextUnverifiedField()
		{
			// Search forward first, then wrap back to the nearest earlier unverified field. If
			// neither direction finds one, the current field stays as it is.
			LinkedListNode<VerificationDescriptor> descriptorNode = getNextUnconfidentDescriptorNode(false);
			if (descriptorNode != null)
				_internalNavigator.CurrentLinkedListNode = descriptorNode;
			else
			{
				descriptorNode = getPreviousUnconfidentDescriptorNode(false);
				if (descriptorNode != null)
					_internalNavigator.CurrentLinkedListNode = descriptorNode;
			}
		}

		/// <summary>
		/// Определяет, возможно ли совершить переход к следующему неверифицированному объекту
		/// </summary>
		public bool NextUnverifiedFieldCanExecute()
		{
			// This must match NextUnverifiedField: it is true when either direction finds a field.
			return getNextUnconfidentDescriptorNode(false) != null || getPreviousUnconfidentDescriptorNode(false) != null;
		}

		/// <summary>
		/// Переход к предыдущему неуверенно распознанному объекту
		/// </summary>
		public void PreviousUnconfidentField()
		{
			if (PreviousUnconfidentFieldCanExecute())
			{
				LinkedListNode<VerificationDescriptor> descriptorNode = getPreviousUnconfidentDescriptorNode(true);
				_internalNavigator.CurrentLinkedListNode = descriptorNode;
			}
		}

		/// <summary>
		/// Определяет, возможно ли совершить переход к предыдущему неуверенно распознанному полю
		/// </summary>
		public bool PreviousUnconfidentFieldCanExecute()
		{
			return getPreviousUnconfidentDescriptorNode(true) != null;
		}

		/// <summary>
		/// Выполняет операции, зависывящие от вызывающего кода, определяемые пользователем, для высвобождения, освобождения или сброса
		/// неуправляемых ресурсов.
		/// </summary> 
		protected override void Dispose(bool disposing)
		{
			// A repeated Dispose does nothing. The wrapped navigator is disposed only when
			// disposing is true, because this object owns it.
			if (!this.IsDisposed)
			{
				if (disposing)
				{
					_internalNavigator.Dispose();
				}
				base.Dispose(disposing);
			}
		}

        /// <summary>
        /// The search starts after the current node, never at it, and returns null when there is no
        /// current node. A field matches when its state is Readed or NoAll. With isDeferredIncluded
        /// it also matches when it holds unconfident symbols. The search stops with null at the
        /// first node that is not a ContextVerificationDescriptor, so it never crosses such a node.
        /// </summary>
        internal LinkedListNode<VerificationDescriptor> getNextUnconfidentDescriptorNode(bool isDeferredIncluded)
		{
			if (this._internalNavigator.CurrentLinkedListNode != null)
			{
                for (LinkedListNode<VerificationDescriptor> descriptorNode = _internalNavigator.CurrentLinkedListNode.Next; descriptorNode != null; descriptorNode = descriptorNode.Next)
				{
					ContextVerificationDescriptor cvd = descriptorNode.Value as ContextVerificationDescriptor;
					if (cvd != null)
					{
						if (isDeferredIncluded && cvd.ContainsUnconfidentSymbols)
						{
							return descriptorNode;
						}
						else
						{
							if (cvd.VerificationObject.State == VerificationObjectStateEnum.VerificationObjectState_Readed || cvd.VerificationObject.State == VerificationObjectStateEnum.VerificationObjectState_NoAll)
							{
								return descriptorNode;
							}
						}
					}
					else
						return null;
				}
			}
			return null;
		}

        /// <summary>
        /// Mirror of the forward search, walking back from the node before the current one under
        /// the same rules.
        /// </summary>
        LinkedListNode<VerificationDescriptor> getPreviousUnconfidentDescriptorNode(bool isDeferredIncluded)
		{
			if (this._internalNavigator.CurrentLinkedListNode != null)
			{
                for (LinkedListNode<VerificationDescriptor> descriptorNode = _internalNavigator.CurrentLinkedListNode.Previous; descriptorNode != null; descriptorNode = descriptorNode.Previous)
				{
					ContextVerificationDescriptor cvd = descriptorNode.Value as ContextVerificationDescriptor;
					if (cvd != null)
					{
						if(isDeferredIncluded && cvd.ContainsUnconfidentSymbols)
						{
							return descriptorNode;
						}
						else
						{
							if (cvd.VerificationObject.State == VerificationObjectStateEnum.VerificationObjectState_Readed || cvd.VerificationObject.State == VerificationObjectStateEnum.VerificationObjectState_NoAll)
							{
								return descriptorNode;
							}
						}
					}
					else
						return null;
				}
			}
			return null;
		}
	}
}
