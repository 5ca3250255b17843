/*
 * Builds two DataGrid template columns that put a "+" button in each cell of a grid whose rows are
 * DataRowView items. It also provides helpers that climb from a clicked element up to its cell and
 * row. Each column reads an integer code from one field of the row and picks a click handler by
 * that code. It hides the button when the code is zero, unreadable or matches no case. Every
 * handler acts by casting Application.Current.MainWindow to MainWindow and calling one of its
 * resolution methods, so the columns only work inside that window. Accept-column buttons flip
 * between "+" and "-" and swap their accept and unaccept handlers on each click, while view-column
 * buttons keep one handler.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;

namespace EvveRen
{
    //column which has -, + and has accept functionalities

    public class CustomDataGridAcceptColumn: DataGridTemplateColumn
    {
        /// <summary>
        /// The template holds a bare Button that base.GenerateElement builds, but that element only
        /// reaches the grid for items that are not DataRowView, because every DataRowView item gets
        /// a new button built below.
        /// </summary>
        public CustomDataGridAcceptColumn() 
        {
            var factory = new FrameworkElementFactory(typeof(Button));
            var template = new DataTemplate {VisualTree = factory};
            CellTemplate = template;
        }

        /// <summary>
        /// Each call creates a new Button, so the "+"/"-" state set by later clicks lives only on
        /// that Button instance and is never written back into the row.
        /// </summary>
        protected override FrameworkElement GenerateElement(DataGridCell cell, object dataItem)
        {
            var element = base.GenerateElement(cell, dataItem);
            var row = (dataItem as System.Data.DataRowView);
            // A DBNull field is not a null reference, so it passes this test and is mapped to 0
            // just below.
            if((null != row) && (null != row["Column3"]))
            {
                int accept = 0;
                if(row["Column3"] == System.DBNull.Value)
                {
                    accept = 0;
                }
                else
                {
                    try
                    {
                        // Unboxing only succeeds for a boxed int; a field stored as long or
                        // decimal throws here, so a long 3 lands in the catch, becomes 0 and
                        // yields a hidden button.
                        accept = (int)row["Column3"];
                    }
                    catch(Exception)
                    {
                        accept = 0;
                    }
                }
                

                // A hidden Button rather than null keeps the cell's layout space while showing
                // nothing; it is returned for code 0 and for any code no case matches.
                var defaultButton = new Button();
                defaultButton.Visibility = Visibility.Hidden;

                switch (accept)
                {
                    case 0:
                        //no button 
                        return defaultButton;
                    // Codes 1 through 15 share one handler and carry the code in Tag so the click
                    // can pass it on; code 7, for example, gives a button whose Tag is the boxed
                    // int 7.
                    case 1: case 2: case 3: case 4: case 5: case 6: case 7: case 8:
                    case 9: case 10: case 11: case 12: case 13: case 14: case 15:
                        var btn_MatchWithValue = new Button { Content = "+", Tag = accept };
                        btn_MatchWithValue.AddHandler(Button.ClickEvent, new RoutedEventHandler(btn_MatchWithValue_click));
                        return btn_MatchWithValue;
                    // These named constants must differ from 0 through 15 and from each other,
                    // since C# rejects duplicate case labels; each gets its own accept/unaccept
                    // handler pair.
                    case ReconciliationLineItemRepository.F1_NOMATCH:
                        var btn_f1NoMatch = new Button { Content = "+" };
                        btn_f1NoMatch.AddHandler(Button.ClickEvent, new RoutedEventHandler(btn_f1NoMatch_click));
                        return btn_f1NoMatch;
                    case ReconciliationLineItemRepository.F2_NOMATCH:
                        var btn_f2NoMatch = new Button { Content = "+" };
                        btn_f2NoMatch.AddHandler(Button.ClickEvent, new RoutedEventHandler(btn_f2NoMatch_click));
                        return btn_f2NoMatch;
                    case ReconciliationLineItemRepository.F1_NOMATCH_ZERO:
                        var btn_f1NoMatchZero = new Button { Content = "+" };
                        btn_f1NoMatchZero.AddHandler(Button.ClickEvent, new RoutedEventHandler(btn_f1NoMatchZero_click));
                        return btn_f1NoMatchZero;
                    case ReconciliationLineItemRepository.F2_NOMATCH_ZERO:
                        var btn_f2NoMatchZero = new Button { Content = "+" };
                        btn_f2NoMatchZero.AddHandler(Button.ClickEvent, new RoutedEventHandler(btn_f2NoMatchZero_click));
                        return btn_f2NoMatchZero;
                    // This button gets a handler that never toggles, unlike the others in this
                    // column.
                    case ReconciliationLineItemRepository.F1_USER_MODIFIED:
                        var btn_userModified = new Button { Content = "+" };
                        btn_userModified.AddHandler(Button.ClickEvent, new RoutedEventHandler(btn_userModified_click));
                        return btn_userModified;
                    case ReconciliationLineItemRepository.POTENTIAL_MATCH:
                        var btn_potentialMatch = new Button { Content = "+" };
                        btn_potentialMatch.AddHandler(Button.ClickEvent, new RoutedEventHandler(btn_potentialMatch_click));
                        return btn_potentialMatch;
                    default:
                        return defaultButton;
                }
            }
            else
            {
                return element;
            }
        }

        /// <summary>
        /// Switches the button to "-" and rewires it so the next click unaccepts, then tells
        /// MainWindow to accept the code from Tag.
        /// </summary>
        private void btn_MatchWithValue_click(Object sender, RoutedEventArgs e)
        {
            Button btn = sender as Button;
            // If sender is not a Button, accept stays 0 and MainWindow is still asked to accept
            // code 0.
            int accept = 0;
            if(null != btn)
            {
                accept = (int)btn.Tag;
                btn.Content = "-";
                // RemoveHandler works with a fresh delegate because delegates compare equal by
                // target and method; without the removal both handlers would run on every later
                // click, accepting and unaccepting at once.
                btn.RemoveHandler(Button.ClickEvent, new RoutedEventHandler(btn_MatchWithValue_click));
                btn.AddHandler(Button.ClickEvent, new RoutedEventHandler(btn_MatchWithValue_unaccept_click));
            }
            
            ((MainWindow)Application.Current.MainWindow).MatchWithValue_Accept_Resolution(accept);
        }

        /// <summary>
        /// Mirror of the accept handler: restores "+", swaps back to the accept handler and reports
        /// the same Tag code to MainWindow as unaccepted.
        /// </summary>
        private void btn_MatchWithValue_unaccept_click(Object sender, RoutedEventArgs e)
        {
            Button btn = sender as Button;
            int accept = 0;
            if (null != btn)
            {
                accept = (int)btn.Tag;
                btn.Content = "+";
                btn.RemoveHandler(Button.ClickEvent, new RoutedEventHandler(btn_MatchWithValue_unaccept_click));
                btn.AddHandler(Button.ClickEvent, new RoutedEventHandler(btn_MatchWithValue_click));
            }
            
            ((MainWindow)Application.Current.MainWindow).MatchWithValue_Unaccept_Resolution(accept);
                
        }

        /// <summary>
        /// Same toggle pattern as the value buttons but with no code, since the MainWindow method
        /// takes no argument; the handler swap happens before the MainWindow call.
        /// </summary>
        private void btn_f1NoMatch_click(Object sender, RoutedEventArgs e)
        {
            Button btn = sender as Button;
            if(null != btn)
            {
                btn.Content = "-";
                btn.RemoveHandler(Button.ClickEvent, new RoutedEventHandler(btn_f1NoMatch_click));
                btn.AddHandler(Button.ClickEvent, new RoutedEventHandler(btn_f1NoMatch_unaccept_click));
            }
            
            ((MainWindow)Application.Current.MainWindow).f1NoMatch_Accept_Resolution();
        }

        /// <summary>
        /// Undoes the f1 no-match accept: restores "+" and rewires the accept handler so the button
        /// can be accepted again.
        /// </summary>
        private void btn_f1NoMatch_unaccept_click(Object sender, RoutedEventArgs e)
        {
            Button btn = sender as Button;
            if (null != btn)
            {
                btn.Content = "+";
                btn.RemoveHandler(Button.ClickEvent, new RoutedEventHandler(btn_f1NoMatch_unaccept_click));
                btn.AddHandler(Button.ClickEvent, new RoutedEventHandler(btn_f1NoMatch_click));
            }
            
            ((MainWindow)Application.Current.MainWindow).f1NoMatch_Unaccept_Resolution();

        }

        /// <summary>
        /// Toggle to "-" for the f2 no-match button, with the same remove-then-add swap that keeps
        /// exactly one handler attached.
        /// </summary>
        private void btn_f2NoMatch_click(Object sender, RoutedEventArgs e)
        {
            Button btn = sender as Button;
            if (null != btn)
            {
                btn.Content = "-";
                btn.RemoveHandler(Button.ClickEvent, new RoutedEventHandler(btn_f2NoMatch_click));
                btn.AddHandler(Button.ClickEvent, new RoutedEventHandler(btn_f2NoMatch_unaccept_click));
            }
            
            ((MainWindow)Application.Current.MainWindow).f2NoMatch_Accept_Resolution();
        }

        /// <summary>
        /// Returns the f2 no-match button to "+" and its accept handler before telling MainWindow
        /// to unaccept.
        /// </summary>
        private void btn_f2NoMatch_unaccept_click(Object sender, RoutedEventArgs e)
        {
            Button btn = sender as Button;
            if (null != btn)
            {
                btn.Content = "+";
                btn.RemoveHandler(Button.ClickEvent, new RoutedEventHandler(btn_f2NoMatch_unaccept_click));
                btn.AddHandler(Button.ClickEvent, new RoutedEventHandler(btn_f2NoMatch_click));
            }
            
            ((MainWindow)Application.Current.MainWindow).f2NoMatch_Unaccept_Resolution();
        }

        /// <summary>
        /// Accept for the f1 zero no-match case; like the others it still calls MainWindow when
        /// sender is not a Button, only skipping the visual toggle.
        /// </summary>
        private void btn_f1NoMatchZero_click(Object sender, RoutedEventArgs e)
        {
            Button btn = sender as Button;
            if (null != btn)
            {
                btn.Content = "-";
                btn.RemoveHandler(Button.ClickEvent, new RoutedEventHandler(btn_f1NoMatchZero_click));
                btn.AddHandler(Button.ClickEvent, new RoutedEventHandler(btn_f1NoMatchZero_unaccept_click));
            }
            
            ((MainWindow)Application.Current.MainWindow).f1NoMatchZero_Accept_Resolution();
        }

        /// <summary>
        /// Restores the f1 zero no-match button to its accept state.
        /// </summary>
        private void btn_f1NoMatchZero_unaccept_click(Object sender, RoutedEventArgs e)
        {
            Button btn = sender as Button;
            if (null != btn)
            {
                btn.Content = "+";
                btn.RemoveHandler(Button.ClickEvent, new RoutedEventHandler(btn_f1NoMatchZero_unaccept_click));
                btn.AddHandler(Button.ClickEvent, new RoutedEventHandler(btn_f1NoMatchZero_click));
            }
            
            ((MainWindow)Application.Current.MainWindow).f1NoMatchZero_Unaccept_Resolution();
        }

        /// <summary>
        /// Accept for the f2 zero no-match case, toggling to "-".
        /// </summary>
        private void btn_f2NoMatchZero_click(Object sender, RoutedEventArgs e)
        {
            Button btn = sender as Button;
            if (null != btn)
            {
                btn.Content = "-";
                btn.RemoveHandler(Button.ClickEvent, new RoutedEventHandler(btn_f2NoMatchZero_click));
                btn.AddHandler(Button.ClickEvent, new RoutedEventHandler(btn_f2NoMatchZero_unaccept_click));
            }
            
            ((MainWindow)Application.Current.MainWindow).f2NoMatchZero_Accept_Resolution();
        }

        /// <summary>
        /// Restores the f2 zero no-match button to "+" and its accept handler.
        /// </summary>
        private void btn_f2NoMatchZero_unaccept_click(Object sender, RoutedEventArgs e)
        {
            Button btn = sender as Button;
            if (null != btn)
            {
                btn.Content = "+";
                btn.RemoveHandler(Button.ClickEvent, new RoutedEventHandler(btn_f2NoMatchZero_unaccept_click));
                btn.AddHandler(Button.ClickEvent, new RoutedEventHandler(btn_f2NoMatchZero_click));
            }
            
            ((MainWindow)Application.Current.MainWindow).f2NoMatchZero_Unaccept_Resolution();
        }

        /// <summary>
        /// This button never toggles: its content stays "+" and every click calls the accept method
        /// again.
        /// </summary>
        private void btn_userModified_click(Object sender, RoutedEventArgs e)
        {
            ((MainWindow)Application.Current.MainWindow).userModified_Accept_Resolution();
        }

        /// <summary>
        /// Accept for a potential match, toggling to "-" and switching to the unaccept handler.
        /// </summary>
        private void btn_potentialMatch_click(Object sender, RoutedEventArgs e)
        {
            Button btn = sender as Button;
            if (null != btn)
            {
                btn.Content = "-";
                btn.RemoveHandler(Button.ClickEvent, new RoutedEventHandler(btn_potentialMatch_click));
                btn.AddHandler(Button.ClickEvent, new RoutedEventHandler(btn_potentialMatch_unaccept_click));
            }
            
            ((MainWindow)Application.Current.MainWindow).potentialMatch_Accept_Resolution();
        }

        /// <summary>
        /// Restores the potential-match button to "+" and its accept handler.
        /// </summary>
        private void btn_potentialMatch_unaccept_click(Object sender, RoutedEventArgs e)
        {
            Button btn = sender as Button;
            if (null != btn)
            {
                btn.Content = "+";
                btn.RemoveHandler(Button.ClickEvent, new RoutedEventHandler(btn_potentialMatch_unaccept_click));
                btn.AddHandler(Button.ClickEvent, new RoutedEventHandler(btn_potentialMatch_click));
            }
            
            ((MainWindow)Application.Current.MainWindow).potentialMatch_Unaccept_Resolution();
        }

    }

    //Column with view button
    public class CustomDataGridViewColumn: DataGridTemplateColumn
    {
        /// <summary>
        /// Same template setup as the accept column; the bare Button is only shown for items that
        /// are not DataRowView.
        /// </summary>
        public CustomDataGridViewColumn()
        {
            var factory = new FrameworkElementFactory(typeof(Button));
            var template = new DataTemplate { VisualTree = factory };
            CellTemplate = template;
        }

        /// <summary>
        /// Decodes the code the same way as the accept column but from Column1, and also recognises
        /// the three ALL_* codes; none of its buttons toggle.
        /// </summary>
        protected override FrameworkElement GenerateElement(DataGridCell cell, object dataItem)
        {
            var element = base.GenerateElement(cell, dataItem);
            var row = (dataItem as System.Data.DataRowView);
            if ((null != row) && (null != row["Column1"]))
            {
                int code = 0;
                if (row["Column1"] == System.DBNull.Value)
                {
                    code = 0;
                }
                else
                {
                    try
                    {
                        // A field stored as any type other than a boxed int throws here and falls
                        // back to 0, which gives a hidden button.
                        code = (int)row["Column1"];
                    }
                    catch (Exception)
                    {
                        code = 0;
                    }
                }

                var defaultButton = new Button();
                defaultButton.Visibility = Visibility.Hidden;

                switch (code)
                {
                    case 0:
                        //no button 
                        return defaultButton;
                    case 1: case 2: case 3: case 4: case 5: case 6: case 7: case 8:
                    case 9: case 10: case 11: case 12: case 13: case 14: case 15:
                        // Tag carries the 1 to 15 code so the click handler can pass it to
                        // MainWindow.
                        var btn_MatchWithValue = new Button { Content = "+", Tag = code };
                        btn_MatchWithValue.AddHandler(Button.ClickEvent, new RoutedEventHandler(btn_MatchWithValue_click));
                        return btn_MatchWithValue;
                    case ReconciliationLineItemRepository.F1_NOMATCH:
                        var btn_f1NoMatch = new Button { Content = "+" };
                        btn_f1NoMatch.AddHandler(Button.ClickEvent, new RoutedEventHandler(btn_f1NoMatch_click));
                        return btn_f1NoMatch;
                    case ReconciliationLineItemRepository.F2_NOMATCH:
                        var btn_f2NoMatch = new Button { Content = "+" };
                        btn_f2NoMatch.AddHandler(Button.ClickEvent, new RoutedEventHandler(btn_f2NoMatch_click));
                        return btn_f2NoMatch;
                    case ReconciliationLineItemRepository.F1_NOMATCH_ZERO:
                        var btn_f1NoMatchZero = new Button { Content = "+" };
                        btn_f1NoMatchZero.AddHandler(Button.ClickEvent, new RoutedEventHandler(btn_f1NoMatchZero_click));
                        return btn_f1NoMatchZero;
                    case ReconciliationLineItemRepository.F2_NOMATCH_ZERO:
                        var btn_f2NoMatchZero = new Button { Content = "+" };
                        btn_f2NoMatchZero.AddHandler(Button.ClickEvent, new RoutedEventHandler(btn_f2NoMatchZero_click));
                        return btn_f2NoMatchZero;
                    case ReconciliationLineItemRepository.F1_USER_MODIFIED:
                        var btn_userModified = new Button { Content = "+" };
                        btn_userModified.AddHandler(Button.ClickEvent, new RoutedEventHandler(btn_userModified_click));
                        return btn_userModified;
                    case ReconciliationLineItemRepository.POTENTIAL_MATCH:
                        var btn_potentialMatch = new Button { Content = "+" };
                        btn_potentialMatch.AddHandler(Button.ClickEvent, new RoutedEventHandler(btn_potentialMatch_click));
                        return btn_potentialMatch;
                    // The ALL_* constants must also differ from every other label in this switch,
                    // as C# requires.
                    case ReconciliationLineItemRepository.ALL_ITEMS:
                        var btn_allItems = new Button { Content = "+" };
                        btn_allItems.AddHandler(Button.ClickEvent, new RoutedEventHandler(btn_allItems_click));
                        return btn_allItems;
                    case ReconciliationLineItemRepository.ALL_UNMATCHED:
                        var btn_allUnmatched = new Button { Content = "+" };
                        btn_allUnmatched.AddHandler(Button.ClickEvent, new RoutedEventHandler(btn_allUnmatched_click));
                        return btn_allUnmatched;
                    case ReconciliationLineItemRepository.ALL_USER_MODIFIED:
                        var btn_allUserModified = new Button { Content = "+" };
                        btn_allUserModified.AddHandler(Button.ClickEvent, new RoutedEventHandler(btn_allUserModified_click));
                        return btn_allUserModified;

                    default:
                        return defaultButton;
                }
            }
            else
            {
                return element;
            }
        }

        /// <summary>
        /// Passes the Tag code to MainWindow on every click; the cast is valid because this handler
        /// is only attached to buttons whose Tag was set to an int, and a non-Button sender yields
        /// code 0.
        /// </summary>
        private void btn_MatchWithValue_click(Object sender, RoutedEventArgs e)
        {
            Button btn = sender as Button;
            int code = 0;
            if (null != btn)
            {
                code = (int)btn.Tag;
            }

            ((MainWindow)Application.Current.MainWindow).MatchWithValue_Resolution(code);
        }

        /// <summary>
        /// Each remaining handler forwards straight to a MainWindow method with no state kept on
        /// the button, so repeated clicks repeat the same call.
        /// </summary>
        private void btn_f1NoMatch_click(Object sender, RoutedEventArgs e)
        {
            ((MainWindow)Application.Current.MainWindow).f1NoMatch_Resolution();
        }

        private void btn_f2NoMatch_click(Object sender, RoutedEventArgs e)
        {
            ((MainWindow)Application.Current.MainWindow).f2NoMatch_Resolution();
        }

        private void btn_f1NoMatchZero_click(Object sender, RoutedEventArgs e)
        {
            ((MainWindow)Application.Current.MainWindow).f1NoMatchZero_Resolution();
        }

        private void btn_f2NoMatchZero_click(Object sender, RoutedEventArgs e)
        {
            ((MainWindow)Application.Current.MainWindow).f2NoMatchZero_Resolution();
        }

        private void btn_userModified_click(Object sender, RoutedEventArgs e)
        {
            ((MainWindow)Application.Current.MainWindow).userModified_Resolution();
        }

        private void btn_potentialMatch_click(Object sender, RoutedEventArgs e)
        {
            ((MainWindow)Application.Current.MainWindow).potentialMatch_Resolution();
        }

        private void btn_allItems_click(Object sender, RoutedEventArgs e)
        {
            ((MainWindow)Application.Current.MainWindow).allItems_Resolution();
        }

        private void btn_allUnmatched_click(Object sender, RoutedEventArgs e)
        {
            ((MainWindow)Application.Current.MainWindow).allUnmatched_Resolution();
        }

        private void btn_allUserModified_click(Object sender, RoutedEventArgs e)
        {
            ((MainWindow)Application.Current.MainWindow).userModified_Resolution();
        }

    }

    //a static class that allows you to obtain the row/cell from a button click
    public static class DataGridHelpers
    {
        //returns the relavant element from input
        //can be a visual or a visual3d
        public static DependencyObject FindVisualParentAsDataGridSubComponent(DependencyObject originalSource)
        {
            // Stops at the first DataGridCell, DataGridColumnHeader or DataGridRow, or returns
            // null after passing the tree's root; a click inside a cell's content climbs until it
            // reaches that cell.
            while ((null != originalSource) &&
                   !((originalSource is DataGridCell) ||
                   (originalSource is DataGridColumnHeader) ||
                   (originalSource is DataGridRow)))
            {
                // Only Visual and Visual3D objects belong to the visual tree and
                // VisualTreeHelper.GetParent rejects others, so content elements such as a Run
                // inside text are climbed through the logical tree instead.
                if ((originalSource is Visual) || (originalSource is System.Windows.Media.Media3D.Visual3D))
                {
                    originalSource = VisualTreeHelper.GetParent(originalSource);
                }
                else
                {
                    originalSource = LogicalTreeHelper.GetParent(originalSource);
                }
            }
            return originalSource;
        }

        //for datagrid cell
        public static void FindCellAndRow(DependencyObject originalSource, out DataGridCell cell, out DataGridRow row)
        {
            // Expects the result of FindVisualParentAsDataGridSubComponent; when that is a header,
            // a row or null, both outputs are null.
            cell = originalSource as DataGridCell;
            if (cell == null)
            {
                row = null;
                return;
            }

            // Climbs from the cell with the same visual/logical rule; row ends null if no
            // DataGridRow lies above the cell.
            while (originalSource != null && !(originalSource is DataGridRow))
            {
                if (originalSource is Visual || originalSource is System.Windows.Media.Media3D.Visual3D)
                {
                    originalSource = VisualTreeHelper.GetParent(originalSource);
                }
                else
                {
                    originalSource = LogicalTreeHelper.GetParent(originalSource);
                }
            }
            row = originalSource as DataGridRow;
        }
    }
}
