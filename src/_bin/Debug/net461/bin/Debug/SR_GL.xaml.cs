namespace renbevia {
    using System;
    using System.Diagnostics;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Ink;
    using System.Windows.Input;
    using System.Windows.Markup;
    using System.Windows.Media.Animation;
    
    
    public partial class SR_GL : System.Windows.Window, System.Windows.Markup.IComponentConnector, System.Windows.Markup.IStyleConnector {
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        void System.Windows.Markup.IStyleConnector.Connect(int connectionId, object target) {
            switch (connectionId)
            {
            case 1471:
                System.Windows.EventSetter eventSetter1471 = new System.Windows.EventSetter();
                eventSetter1471.Event = System.Windows.UIElement.KeyUpEvent;
                eventSetter1471.Handler = new System.Windows.Input.KeyEventHandler(this.Txt_KeyUp);
                ((System.Windows.Style)(target)).Setters.Add(eventSetter1471);
                System.Windows.EventSetter eventSetter1472 = new System.Windows.EventSetter();
                eventSetter1472.Event = System.Windows.UIElement.LostFocusEvent;
                eventSetter1472.Handler = new System.Windows.RoutedEventHandler(this.Txt_LostFocus);
                ((System.Windows.Style)(target)).Setters.Add(eventSetter1472);
                break;
            case 1472:
                System.Windows.EventSetter eventSetter1473 = new System.Windows.EventSetter();
                eventSetter1473.Event = System.Windows.UIElement.KeyUpEvent;
                eventSetter1473.Handler = new System.Windows.Input.KeyEventHandler(this.Txt_KeyUp);
                ((System.Windows.Style)(target)).Setters.Add(eventSetter1473);
                System.Windows.EventSetter eventSetter1474 = new System.Windows.EventSetter();
                eventSetter1474.Event = System.Windows.UIElement.LostFocusEvent;
                eventSetter1474.Handler = new System.Windows.RoutedEventHandler(this.Txt_LostFocus);
                ((System.Windows.Style)(target)).Setters.Add(eventSetter1474);
                break;
            case 1473:
                ((System.Windows.Controls.DatePicker)(target)).CalendarClosed += new System.Windows.RoutedEventHandler(this.DatePicker_CalendarClosed);
                ((System.Windows.Controls.DatePicker)(target)).SelectedDateChanged += new System.EventHandler<System.Windows.Controls.SelectionChangedEventArgs>(this.DatePicker_CalendarClosed);
                break;
            case 1474:
                System.Windows.EventSetter eventSetter1475 = new System.Windows.EventSetter();
                eventSetter1475.Event = System.Windows.UIElement.KeyUpEvent;
                eventSetter1475.Handler = new System.Windows.Input.KeyEventHandler(this.Txt_KeyUp);
                ((System.Windows.Style)(target)).Setters.Add(eventSetter1475);
                System.Windows.EventSetter eventSetter1476 = new System.Windows.EventSetter();
                eventSetter1476.Event = System.Windows.UIElement.LostFocusEvent;
                eventSetter1476.Handler = new System.Windows.RoutedEventHandler(this.Txt_LostFocus);
                ((System.Windows.Style)(target)).Setters.Add(eventSetter1476);
                break;
            }
        }
    }
}
