public sealed partial class MapForm : System.Windows.Forms.Form {
    /// <summary>
    /// Moves the form to a named view by comparing viewName with each looked-up view name using
    /// string equality. Every branch first rests on a fully blank, fully hidden form, then shows
    /// one surface and fills only the labels that view uses. TooltipText then keeps the active view
    /// name, which HandleMouseDown later passes to DispatchCommand.
    /// </summary>
    private void SetViewState(string viewName) {
        if (this.InvokeRequired) {
            // The delegate wraps this same method, so the call that Invoke makes runs on the UI
            // thread, where InvokeRequired is false, and it takes the normal path below.
            MapForm.ApplyStateDelegate callback = new MapForm.ApplyStateDelegate(SetViewState);

            // Invoke is synchronous, so the calling thread waits until the view has been applied;
            // the object array carries the single viewName argument.
            this.Invoke((System.Delegate)callback, new object[]{viewName});

            // Without this return, the body would also run on the calling thread and touch the
            // controls from outside the UI thread.
            return;
        }

        // The branches only assign the texts they need and only ever set Underline to True, so
        // they rely on this reset to empty every label and turn every underline off. Without it,
        // text and underlines from the previous view would carry over.
        ClearLabels();

        // All surfaces are hidden first, so each branch has to make visible only the one it owns.
        HidePanels();

        if (viewName == StringLookup.Get(-1427165176)) {
            // Stored so that a later press on the chart routes its command under this view's name.
            TooltipText = StringLookup.Get(-1427165176);

            ShowMapPage();

            DateLabel.Text = StringLookup.Get(-1427171370);

            TemperatureLabel.Text = StringLookup.Get(-1427171386);

            DistanceLabel.Text = StringLookup.Get(-1427171335);

            LatitudeLabel2.Text = StringLookup.Get(-1427171352);

            // Either flag is enough: for example, IsReady false and IsLegendVisible true still
            // fills LatitudeLabel.
            if (IsReady || IsLegendVisible) {
                LatitudeLabel.Text = StringLookup.Get(-1427171357);
            }

            // The underline is applied whether or not LatitudeLabel received text above, so with
            // IsDirty true and both earlier flags false an empty label gets an underlined font.
            if (IsDirty) {
                LatitudeLabel.Font.Underline = PerpetuumSoft.Framework.Drawing.FontStyleMode.True;
            }

            // This choice decides SpeedLabel, AltitudeLabel2 and the visibility of
            // SecondaryWidget. Neither HidePanels nor ClearLabels touches SecondaryWidget, so
            // where a path leaves it unset it keeps its visibility from before.
            if (ServerUrl == StringLookup.Get(-1427161526)) {
                if (CompletedItems.Count > 0) {
                    SpeedLabel.Text = StringLookup.Get(-1427171440);

                    if (EnableSnap) {
                        SpeedLabel.Font.Underline = PerpetuumSoft.Framework.Drawing.FontStyleMode.True;
                    }
                } else {
                    SpeedLabel.Text = string.Empty;
                }

                // With auto-refresh on, the widget is hidden. Otherwise it is shown only when
                // EnableLayers is true, and if EnableLayers is false its earlier visibility is
                // kept.
                if (AutoRefreshEnabled) {
                    SecondaryWidget.Visible = false;

                    AltitudeLabel2.Text = StringLookup.Get(-1427171446);
                } else {
                    if (EnableLayers) {
                        SecondaryWidget.Visible = true;
                    }

                    AltitudeLabel2.Text = StringLookup.Get(-1427171393);
                }
            } else {
                // On this path SpeedLabel gets its text whatever CompletedItems holds, and the
                // widget starts hidden so that only the check below can show it again.
                SpeedLabel.Text = StringLookup.Get(-1427171440);

                AltitudeLabel2.Text = string.Empty;

                SecondaryWidget.Visible = false;

                // Reads the viewer item at index 1 as a layer, so the viewer must hold at least
                // two items when this view opens. While that layer is active, AltitudeLabel2 stays
                // empty and the widget stays hidden.
                if (!((TatukGIS.NDK.TGIS_LayerAbstract)((TatukGIS.NDK.TGIS_List)MapViewer.Items)[1]).Active) {
                    if (AutoRefreshEnabled) {
                        AltitudeLabel2.Text = StringLookup.Get(-1427171446);
                    } else {
                        if (EnableLayers) {
                            SecondaryWidget.Visible = true;
                        }

                        AltitudeLabel2.Text = StringLookup.Get(-1427171393);
                    }
                }
            }

            if (IsReady) {
                TemperatureLabel2.Text = StringLookup.Get(-1427171412);
            } else {
                TemperatureLabel2.Text = string.Empty;
            }

            // Here a non-null layer is enough, and its item count is not checked, unlike the layer
            // checks that follow.
            if (CountryLayer != null || LakeLayer != null) {
                BearingLabel.Text = StringLookup.Get(-1427161897);

                if (IsPaused || IsRecording) {
                    BearingLabel.Font.Underline = PerpetuumSoft.Framework.Drawing.FontStyleMode.True;
                }
            }

            // Because && binds tighter than ||, each layer is tested as its own null-then-count
            // pair, and the null test protects the Items access. Any one layer that holds items
            // fills ElevationLabel.
            if (StateLayer != null && StateLayer.Items.Count > 0 || AirportLayer != null && AirportLayer.Items.Count > 0 || WaterwayLayer != null && WaterwayLayer.Items.Count > 0) {
                ElevationLabel.Text = StringLookup.Get(-1427164313);

                if (ShowCompassRose) {
                    ElevationLabel.Font.Underline = PerpetuumSoft.Framework.Drawing.FontStyleMode.True;
                }
            }

            // Rail, river and contour layers follow the same rule: the label gets text only when
            // the layer exists and holds items, and the separate flag decides the underline.
            if (RailLayer != null && RailLayer.Items.Count > 0) {
                MinLabel.Text = StringLookup.Get(-1427164397);

                if (ShowAxes) {
                    MinLabel.Font.Underline = PerpetuumSoft.Framework.Drawing.FontStyleMode.True;
                }
            }

            if (RiverLayer != null && RiverLayer.Items.Count > 0) {
                GroundSpeedLabel.Text = StringLookup.Get(-1427164391);

                if (ShowGrid2) {
                    GroundSpeedLabel.Font.Underline = PerpetuumSoft.Framework.Drawing.FontStyleMode.True;
                }
            }

            if (ContourLayer != null && ContourLayer.Items.Count > 0) {
                MachLabel.Text = StringLookup.Get(-1427171418);

                if (IsZoomed) {
                    MachLabel.Font.Underline = PerpetuumSoft.Framework.Drawing.FontStyleMode.True;
                }
            }

            // Unlike the layer labels above, this one depends only on the ShowCompass flag.
            if (ShowCompass) {
                AltitudeLabel.Text = StringLookup.Get(-1427171496);

                if (IsAnimating) {
                    AltitudeLabel.Font.Underline = PerpetuumSoft.Framework.Drawing.FontStyleMode.True;
                }
            }

            return;
        }

        // This view fills a fixed set of labels with no conditions and then hands over to
        // ResetResultView.
        if (viewName == StringLookup.Get(-1427171502)) {
            TooltipText = StringLookup.Get(-1427171502);

            HeaderPanel.Visible = true;

            // BringToFront puts the panel on top of its siblings, so it is not covered by the
            // other panels.
            HeaderPanel.BringToFront();

            DateLabel.Text = StringLookup.Get(-1427171370);

            TemperatureLabel.Text = StringLookup.Get(-1427171386);

            DistanceLabel.Text = StringLookup.Get(-1427171335);

            HeadingLabel2.Text = StringLookup.Get(-1427171515);

            BearingLabel.Text = StringLookup.Get(-1427171457);

            ElevationLabel.Text = StringLookup.Get(-1427171479);

            MinLabel.Text = StringLookup.Get(-1427171558);

            GroundSpeedLabel.Text = StringLookup.Get(-1427171573);

            MachLabel.Text = StringLookup.Get(-1427171532);

            SpeedLabel.Text = StringLookup.Get(-1427171547);

            AltitudeLabel.Text = StringLookup.Get(-1427173157);

            LatitudeLabel.Text = StringLookup.Get(-1427173175);

            HeadingLabel.Text = StringLookup.Get(-1427173121);

            AltitudeLabel2.Text = StringLookup.Get(-1427173139);

            PressureLabel.Text = StringLookup.Get(-1427171412);

            TemperatureLabel2.Text = StringLookup.Get(-1427173150);

            // Called after the labels are filled, so the labels are already in place when the
            // result view is reset.
            ResetResultView();

            return;
        }

        if (viewName == StringLookup.Get(-1427173228)) {
            TooltipText = StringLookup.Get(-1427173228);

            FooterPanel.Visible = true;

            FooterPanel.BringToFront();

            DateLabel.Text = StringLookup.Get(-1427171370);

            TemperatureLabel.Text = StringLookup.Get(-1427171386);

            LatitudeLabel2.Text = StringLookup.Get(-1427171352);

            HeadingLabel2.Text = StringLookup.Get(-1427171515);

            // Exactly one of BearingLabel and ElevationLabel receives text, and IsLegendVisible
            // decides which one.
            if (IsLegendVisible) {
                BearingLabel.Text = string.Empty;

                ElevationLabel.Text = StringLookup.Get(-1427173243);
            } else {
                BearingLabel.Text = StringLookup.Get(-1427173192);

                ElevationLabel.Text = string.Empty;
            }

            PressureLabel.Text = StringLookup.Get(-1427173197);

            // The same condition is used twice, so FuelLabel and TemperatureLabel2 are always both
            // empty or both filled. They are emptied only when the legend is visible and
            // SelectionKey matches.
            if (IsLegendVisible && SelectionKey == StringLookup.Get(-1427163921)) {
                FuelLabel.Text = string.Empty;
            } else {
                FuelLabel.Text = StringLookup.Get(-1427173211);
            }

            if (IsLegendVisible && SelectionKey == StringLookup.Get(-1427163921)) {
                TemperatureLabel2.Text = string.Empty;
            } else {
                TemperatureLabel2.Text = StringLookup.Get(-1427173281);
            }

            ReloadList();

            return;
        }

        // Only four labels are filled here. Every other label stays empty because of ClearLabels.
        if (viewName == StringLookup.Get(-1427173295)) {
            TooltipText = StringLookup.Get(-1427173295);

            FilterPanel.Visible = true;

            FilterPanel.BringToFront();

            DistanceLabel.Text = StringLookup.Get(-1427171335);

            FuelLabel.Text = StringLookup.Get(-1427173250);

            PressureLabel.Text = StringLookup.Get(-1427173264);

            TemperatureLabel2.Text = StringLookup.Get(-1427173281);

            UpdateLastIndex();

            return;
        }

        // The last three names are tested with nested inequalities. A name that matches none of
        // the six views returns here and leaves the form blank, with every surface hidden and
        // every label cleared.
        if (viewName != StringLookup.Get(-1427173270)) {
            if (viewName != StringLookup.Get(-1427172890)) {
                if (viewName != StringLookup.Get(-1427172958)) {
                    return;
                }

                // This view uses the same panel, texts and final filter call as the view at the
                // end of the method. The difference is that FuelLabel and HeaderCaptionBox get
                // fixed texts here instead of depending on LastMessage.
                TooltipText = StringLookup.Get(-1427172958);

                HeaderPanel2.Visible = true;

                HeaderPanel2.BringToFront();

                DateLabel.Text = StringLookup.Get(-1427171370);

                // These labels reuse the lookup keys that the map view uses for its layer labels,
                // so the same texts appear here in different positions.
                TemperatureLabel.Text = StringLookup.Get(-1427164313);

                DistanceLabel.Text = StringLookup.Get(-1427164397);

                LatitudeLabel2.Text = StringLookup.Get(-1427164391);

                HeadingLabel2.Text = StringLookup.Get(-1427171418);

                BearingLabel.Text = StringLookup.Get(-1427171457);

                ElevationLabel.Text = StringLookup.Get(-1427171479);

                MinLabel.Text = StringLookup.Get(-1427171558);

                GroundSpeedLabel.Text = StringLookup.Get(-1427171573);

                MachLabel.Text = StringLookup.Get(-1427171532);

                SpeedLabel.Text = StringLookup.Get(-1427171547);

                AltitudeLabel.Text = StringLookup.Get(-1427173157);

                LatitudeLabel.Text = StringLookup.Get(-1427173175);

                HeadingLabel.Text = StringLookup.Get(-1427173121);

                AltitudeLabel2.Text = StringLookup.Get(-1427173139);

                FuelLabel.Text = StringLookup.Get(-1427171515);

                PressureLabel.Text = StringLookup.Get(-1427171412);

                TemperatureLabel2.Text = StringLookup.Get(-1427173150);

                // Both boxes are cleared before FilterCategory runs. ConfigKeyBox is left as it
                // is, so its current text still drives the filter.
                ConfigValueBox.Text = string.Empty;

                ConfigFileBox.Text = string.Empty;

                HeaderCaptionBox.Text = StringLookup.Get(-1427171370);

                FilterCategory(ConfigKeyBox.Text, StringLookup.Get(-1427172883));

                return;
            }

            // Side-panel view. It fills eight labels, chooses the caption from ColorScheme and
            // then opens one category.
            TooltipText = StringLookup.Get(-1427172890);

            SidePanel.Visible = true;

            SidePanel.BringToFront();

            DateLabel.Text = StringLookup.Get(-1427171370);

            DistanceLabel.Text = StringLookup.Get(-1427171335);

            LatitudeLabel2.Text = StringLookup.Get(-1427171352);

            HeadingLabel2.Text = StringLookup.Get(-1427171515);

            ElevationLabel.Text = StringLookup.Get(-1427164313);

            MinLabel.Text = StringLookup.Get(-1427164397);

            GroundSpeedLabel.Text = StringLookup.Get(-1427164391);

            MachLabel.Text = StringLookup.Get(-1427171418);

            if (ColorScheme == StringLookup.Get(-1427165085)) {
                FirstCaptionBox.Text = StringLookup.Get(-1427172972);
            } else {
                FirstCaptionBox.Text = StringLookup.Get(-1427172929);
            }

            // The category opened here uses the same lookup key as ElevationLabel above.
            ShowCategory(StringLookup.Get(-1427164313));

            return;
        }

        // Reached only when viewName equals the first name tested in the nested inequality checks.
        TooltipText = StringLookup.Get(-1427173270);

        HeaderPanel2.Visible = true;

        HeaderPanel2.BringToFront();

        DateLabel.Text = StringLookup.Get(-1427171370);

        TemperatureLabel.Text = StringLookup.Get(-1427164313);

        DistanceLabel.Text = StringLookup.Get(-1427164397);

        LatitudeLabel2.Text = StringLookup.Get(-1427164391);

        HeadingLabel2.Text = StringLookup.Get(-1427171418);

        BearingLabel.Text = StringLookup.Get(-1427171457);

        ElevationLabel.Text = StringLookup.Get(-1427171479);

        MinLabel.Text = StringLookup.Get(-1427171558);

        GroundSpeedLabel.Text = StringLookup.Get(-1427171573);

        MachLabel.Text = StringLookup.Get(-1427171532);

        SpeedLabel.Text = StringLookup.Get(-1427171547);

        AltitudeLabel.Text = StringLookup.Get(-1427173157);

        LatitudeLabel.Text = StringLookup.Get(-1427173175);

        HeadingLabel.Text = StringLookup.Get(-1427173121);

        AltitudeLabel2.Text = StringLookup.Get(-1427173139);

        // If LastMessage matches neither value, FuelLabel stays empty from ClearLabels and
        // HeaderCaptionBox keeps its earlier text, because nothing in this method clears that box.
        // In the first case DateLabel is overwritten a second time.
        if (LastMessage == StringLookup.Get(-1427165197)) {
            FuelLabel.Text = StringLookup.Get(-1427173250);

            DateLabel.Text = StringLookup.Get(-1427173362);

            HeaderCaptionBox.Text = StringLookup.Get(-1427173375);
        } else if (LastMessage == StringLookup.Get(-1427173342)) {
            FuelLabel.Text = StringLookup.Get(-1427173264);

            HeaderCaptionBox.Text = StringLookup.Get(-1427172905);
        }

        PressureLabel.Text = StringLookup.Get(-1427171412);

        TemperatureLabel2.Text = StringLookup.Get(-1427173150);

        ConfigValueBox.Text = string.Empty;

        ConfigFileBox.Text = string.Empty;

        // Runs after the two boxes are cleared, with the key taken unchanged from ConfigKeyBox.
        FilterCategory(ConfigKeyBox.Text, StringLookup.Get(-1427172883));
    }

    /// <summary>
    /// Hides the map viewer and the five panels. SetViewState depends on this to start from a state
    /// where nothing is shown, so any new panel must also be hidden here.
    /// </summary>
    private void HidePanels() {
        HideMapPage();

        HeaderPanel.Visible = false;

        SidePanel.Visible = false;

        FooterPanel.Visible = false;

        FilterPanel.Visible = false;

        HeaderPanel2.Visible = false;
    }

    /// <summary>
    /// The map page is the map viewer itself. It is not brought to the front, so the detail and
    /// info panels stay over it.
    /// </summary>
    private void ShowMapPage() {
        MapViewer.Visible = true;
    }

    private void HideMapPage() {
        MapViewer.Visible = false;
    }

    /// <summary>
    /// Clears the text and underline of twenty labels. TimeLabel and DistanceLabel2 are not filled
    /// by any view in SetViewState, so they remain empty after every view change made there.
    /// </summary>
    private void ClearLabels() {
        SpeedLabel.Text = string.Empty;

        AltitudeLabel.Text = string.Empty;

        LatitudeLabel.Text = string.Empty;

        HeadingLabel.Text = string.Empty;

        AltitudeLabel2.Text = string.Empty;

        HeadingLabel2.Text = string.Empty;

        LatitudeLabel2.Text = string.Empty;

        DistanceLabel.Text = string.Empty;

        TemperatureLabel.Text = string.Empty;

        DateLabel.Text = string.Empty;

        TemperatureLabel2.Text = string.Empty;

        PressureLabel.Text = string.Empty;

        FuelLabel.Text = string.Empty;

        TimeLabel.Text = string.Empty;

        DistanceLabel2.Text = string.Empty;

        BearingLabel.Text = string.Empty;

        ElevationLabel.Text = string.Empty;

        MinLabel.Text = string.Empty;

        GroundSpeedLabel.Text = string.Empty;

        MachLabel.Text = string.Empty;

        SpeedLabel.Font.Underline = PerpetuumSoft.Framework.Drawing.FontStyleMode.False;

        AltitudeLabel.Font.Underline = PerpetuumSoft.Framework.Drawing.FontStyleMode.False;

        LatitudeLabel.Font.Underline = PerpetuumSoft.Framework.Drawing.FontStyleMode.False;

        HeadingLabel.Font.Underline = PerpetuumSoft.Framework.Drawing.FontStyleMode.False;

        AltitudeLabel2.Font.Underline = PerpetuumSoft.Framework.Drawing.FontStyleMode.False;

        HeadingLabel2.Font.Underline = PerpetuumSoft.Framework.Drawing.FontStyleMode.False;

        LatitudeLabel2.Font.Underline = PerpetuumSoft.Framework.Drawing.FontStyleMode.False;

        DistanceLabel.Font.Underline = PerpetuumSoft.Framework.Drawing.FontStyleMode.False;

        TemperatureLabel.Font.Underline = PerpetuumSoft.Framework.Drawing.FontStyleMode.False;

        DateLabel.Font.Underline = PerpetuumSoft.Framework.Drawing.FontStyleMode.False;

        TemperatureLabel2.Font.Underline = PerpetuumSoft.Framework.Drawing.FontStyleMode.False;

        PressureLabel.Font.Underline = PerpetuumSoft.Framework.Drawing.FontStyleMode.False;

        FuelLabel.Font.Underline = PerpetuumSoft.Framework.Drawing.FontStyleMode.False;

        TimeLabel.Font.Underline = PerpetuumSoft.Framework.Drawing.FontStyleMode.False;

        DistanceLabel2.Font.Underline = PerpetuumSoft.Framework.Drawing.FontStyleMode.False;

        BearingLabel.Font.Underline = PerpetuumSoft.Framework.Drawing.FontStyleMode.False;

        ElevationLabel.Font.Underline = PerpetuumSoft.Framework.Drawing.FontStyleMode.False;

        MinLabel.Font.Underline = PerpetuumSoft.Framework.Drawing.FontStyleMode.False;

        GroundSpeedLabel.Font.Underline = PerpetuumSoft.Framework.Drawing.FontStyleMode.False;

        MachLabel.Font.Underline = PerpetuumSoft.Framework.Drawing.FontStyleMode.False;
    }

    /// <summary>
    /// Handles a press on the chart widget. A press on a listed element becomes a command for the
    /// current view. A left press anywhere else either shows a refusal cursor or passes the press
    /// to the window through native calls.
    /// </summary>
    private void HandleMouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
        // The map viewer stays locked while the press is handled and is unlocked at the end, also
        // when the command throws.
        MapViewer.Lock();
        try {

            // Set before the hit test, so it is true on every path, including presses on the
            // background.
            IsFullScreen = true;

            // GetElementAt may find no element under the point; a press there counts as background.
            PerpetuumSoft.Instrumentation.Model.Element element = ChartWidget.GetElementAt(e.X, e.Y);

            // The element counts as a command target only if its name equals one of the listed
            // names. string.Compare with no options compares in the current culture, and zero
            // means equal. A null element skips all comparisons through short-circuiting.
            if (element == null || (
                string.Compare(element.Name, StringLookup.Get(-1427173039)) != 0 && string.Compare(element.Name, StringLookup.Get(-1427172999)) != 0 && string.Compare(element.Name, StringLookup.Get(-1427173023)) != 0 && 
                string.Compare(element.Name, StringLookup.Get(-1427173111)) != 0 && string.Compare(element.Name, StringLookup.Get(-1427173071)) != 0 && string.Compare(element.Name, StringLookup.Get(-1427172647)) != 0 && 
                string.Compare(element.Name, StringLookup.Get(-1427172671)) != 0 && string.Compare(element.Name, StringLookup.Get(-1427172631)) != 0 && string.Compare(element.Name, StringLookup.Get(-1427172719)) != 0 && 
                string.Compare(element.Name, StringLookup.Get(-1427172679)) != 0 && string.Compare(element.Name, StringLookup.Get(-1427172702)) != 0 && string.Compare(element.Name, StringLookup.Get(-1427172789)) != 0 && 
                string.Compare(element.Name, StringLookup.Get(-1427172756)) != 0 && string.Compare(element.Name, StringLookup.Get(-1427172843)) != 0 && string.Compare(element.Name, StringLookup.Get(-1427172802)) != 0 && string.Compare(element.Name, StringLookup.Get(-1427172825)) != 0 && 
                string.Compare(element.Name, StringLookup.Get(-1427172408)) != 0 && string.Compare(element.Name, StringLookup.Get(-1427172367)) != 0 && string.Compare(element.Name, StringLookup.Get(-1427172454)) != 0 && string.Compare(element.Name, StringLookup.Get(-1427172477)) != 0 && 
                string.Compare(element.Name, StringLookup.Get(-1427172444)) != 0 && string.Compare(element.Name, StringLookup.Get(-1427172521)) != 0 && string.Compare(element.Name, StringLookup.Get(-1427172541)) != 0 && 
                string.Compare(element.Name, StringLookup.Get(-1427172497)) != 0 && string.Compare(element.Name, StringLookup.Get(-1427172588)) != 0 && string.Compare(element.Name, StringLookup.Get(-1427172608)) != 0)) {
                // Only the left button is handled on the background; other buttons do nothing
                // there.
                if (e.Button == System.Windows.Forms.MouseButtons.Left) {
                    if (IsConnected) {
                        // While IsConnected is true, a background press only changes the cursor
                        // and sends no native messages.
                        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.No;
                    } else {
                        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Hand;

                        // The mouse capture is released before the message is sent, and this order
                        // is kept on purpose.
                        ReleaseCapture();

                        SendMessage(Handle, 161, 2, 0);
                    }
                }
            } else {
                // TooltipText holds the name of the view last applied by SetViewState, so the same
                // element can lead to different commands in different views.
                DispatchCommand(TooltipText, element.Name, string.Empty);

                // Flags are saved only after the command has been dispatched, and only on the
                // element path.
                SaveFlags();
            }
        } finally {
            MapViewer.Unlock();
        }
    }
}
