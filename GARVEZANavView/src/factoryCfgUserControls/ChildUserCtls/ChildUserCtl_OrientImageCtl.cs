/*
 * Shows an image for the orientation word held in an orientationField, or a red message when that
 * word is rejected. A parent calls showOrientImg or showOrientExtImg with a field. Both read the
 * word with getOrientationWord and test it with orientationField.checkGoodOrientationWord. When
 * the word passes, the first method picks one of twenty-four images from the dmu_ resource set and
 * the second picks from the matching crm_ set. The label and the picture box are the only state,
 * and clearGUI resets both.
 */
namespace GARVEZA.NavView.factoryCfgUserControls.ChildUserCtls
{
    using global::navView;
    using System.Drawing;
    using System.Windows.Forms;
    using global::navView.Properties;
    using Garveza.packetLib;

    /// <summary>
    /// UserControl whose whole surface is the picture box, with the message label drawn over it.
    /// </summary>
    public class ChildUserCtl_OrientImageCtl : UserControl
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Red message label, hidden except after the most recent word was rejected.
        /// </summary>
        private Label lblNoImgMsg;
        /// <summary>
        /// Fills the control and stretches whatever image is set to the control's size.
        /// </summary>
        private PictureBox pictureBoxOrientation;

        public ChildUserCtl_OrientImageCtl()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Chooses the dmu_ image for the field's word; for example word 0 selects dmu_pUx_pUy and
        /// word 364 selects dmu_pUz_nUx.
        /// </summary>
        public void showOrientImg(orientationField tmpOrient)
        {
            ushort tmpOrientWord = tmpOrient.getOrientationWord();

            // The check runs first, so the switch only sees words the field class accepts;
            // rejected words go to the else branch instead.
            if (orientationField.checkGoodOrientationWord(tmpOrientWord))
            {
                // Hides any earlier rejection message before the new image is set.
                this.lblNoImgMsg.Visible = false;

                switch (tmpOrientWord)
                {
                    case 0: { this.pictureBoxOrientation.Image = Resources.dmu_pUx_pUy; break; }
                    case 9: { this.pictureBoxOrientation.Image = Resources.dmu_nUx_nUy; break; }
                    case 35: { this.pictureBoxOrientation.Image = Resources.dmu_nUy_pUx; break; }
                    case 42: { this.pictureBoxOrientation.Image = Resources.dmu_pUy_nUx; break; }
                    case 65: { this.pictureBoxOrientation.Image = Resources.dmu_nUx_pUy; break; }
                    case 72: { this.pictureBoxOrientation.Image = Resources.dmu_pUx_nUy; break; }
                    case 98: { this.pictureBoxOrientation.Image = Resources.dmu_pUy_pUx; break; }
                    case 107: { this.pictureBoxOrientation.Image = Resources.dmu_nUy_nUx; break; }
                    case 133: { this.pictureBoxOrientation.Image = Resources.dmu_nUz_pUy; break; }
                    case 140: { this.pictureBoxOrientation.Image = Resources.dmu_pUz_nUy; break; }
                    case 146: { this.pictureBoxOrientation.Image = Resources.dmu_pUy_pUz; break; }
                    case 155: { this.pictureBoxOrientation.Image = Resources.dmu_nUy_nUz; break; }
                    case 196: { this.pictureBoxOrientation.Image = Resources.dmu_pUz_pUy; break; }
                    case 205: { this.pictureBoxOrientation.Image = Resources.dmu_nUz_nUy; break; }
                    case 211: { this.pictureBoxOrientation.Image = Resources.dmu_nUy_pUz; break; }
                    case 218: { this.pictureBoxOrientation.Image = Resources.dmu_pUy_nUz; break; }
                    case 273: { this.pictureBoxOrientation.Image = Resources.dmu_nUx_pUz; break; }
                    case 280: { this.pictureBoxOrientation.Image = Resources.dmu_pUx_nUz; break; }
                    case 292: { this.pictureBoxOrientation.Image = Resources.dmu_pUz_pUx; break; }
                    case 301: { this.pictureBoxOrientation.Image = Resources.dmu_nUz_nUx; break; }
                    case 336: { this.pictureBoxOrientation.Image = Resources.dmu_pUx_pUz; break; }
                    case 345: { this.pictureBoxOrientation.Image = Resources.dmu_nUx_nUz; break; }
                    case 357: { this.pictureBoxOrientation.Image = Resources.dmu_nUz_pUx; break; }
                    case 364: { this.pictureBoxOrientation.Image = Resources.dmu_pUz_nUx; break; }
                    // A word that passes the check but matches no case sets no image, so the
                    // picture from the previous call stays on screen.
                    default: break;
                }
            }
            else
            {
                // Replaces the designer text "No related orient image!", so after the first
                // rejection the label keeps this text.
                this.lblNoImgMsg.Text = "Unknown orientation!";
                this.lblNoImgMsg.Visible = true;
                // Clears the picture so no earlier image is left behind the message.
                this.pictureBoxOrientation.Image = null;
            }
        }

        /// <summary>
        /// Uses the same check and the same twenty-four words as showOrientImg, each mapped to the
        /// crm_ image with the same suffix; for example word 98 selects crm_pUy_pUx. Keep the two
        /// case lists in step when either changes.
        /// </summary>
        public void showOrientExtImg(orientationField tmpOrient)
        {
            ushort tmpOrientWord = tmpOrient.getOrientationWord();

            if (orientationField.checkGoodOrientationWord(tmpOrientWord))
            {
                this.lblNoImgMsg.Visible = false;

                switch (tmpOrientWord)
                {
                    case 0: { this.pictureBoxOrientation.Image = Resources.crm_pUx_pUy; break; }
                    case 9: { this.pictureBoxOrientation.Image = Resources.crm_nUx_nUy; break; }
                    case 35: { this.pictureBoxOrientation.Image = Resources.crm_nUy_pUx; break; }
                    case 42: { this.pictureBoxOrientation.Image = Resources.crm_pUy_nUx; break; }
                    case 65: { this.pictureBoxOrientation.Image = Resources.crm_nUx_pUy; break; }
                    case 72: { this.pictureBoxOrientation.Image = Resources.crm_pUx_nUy; break; }
                    case 98: { this.pictureBoxOrientation.Image = Resources.crm_pUy_pUx; break; }
                    case 107: { this.pictureBoxOrientation.Image = Resources.crm_nUy_nUx; break; }
                    case 133: { this.pictureBoxOrientation.Image = Resources.crm_nUz_pUy; break; }
                    case 140: { this.pictureBoxOrientation.Image = Resources.crm_pUz_nUy; break; }
                    case 146: { this.pictureBoxOrientation.Image = Resources.crm_pUy_pUz; break; }
                    case 155: { this.pictureBoxOrientation.Image = Resources.crm_nUy_nUz; break; }
                    case 196: { this.pictureBoxOrientation.Image = Resources.crm_pUz_pUy; break; }
                    case 205: { this.pictureBoxOrientation.Image = Resources.crm_nUz_nUy; break; }
                    case 211: { this.pictureBoxOrientation.Image = Resources.crm_nUy_pUz; break; }
                    case 218: { this.pictureBoxOrientation.Image = Resources.crm_pUy_nUz; break; }
                    case 273: { this.pictureBoxOrientation.Image = Resources.crm_nUx_pUz; break; }
                    case 280: { this.pictureBoxOrientation.Image = Resources.crm_pUx_nUz; break; }
                    case 292: { this.pictureBoxOrientation.Image = Resources.crm_pUz_pUx; break; }
                    case 301: { this.pictureBoxOrientation.Image = Resources.crm_nUz_nUx; break; }
                    case 336: { this.pictureBoxOrientation.Image = Resources.crm_pUx_pUz; break; }
                    case 345: { this.pictureBoxOrientation.Image = Resources.crm_nUx_nUz; break; }
                    case 357: { this.pictureBoxOrientation.Image = Resources.crm_nUz_pUx; break; }
                    case 364: { this.pictureBoxOrientation.Image = Resources.crm_pUz_nUx; break; }
                    // As in showOrientImg, an accepted word with no case keeps the previous image.
                    default: break;
                }
            }
            else
            {
                this.lblNoImgMsg.Text = "Unknown orientation!";
                this.lblNoImgMsg.Visible = true;
                this.pictureBoxOrientation.Image = null;
            }
        }

        /// <summary>
        /// Hides the message and removes the image, but leaves the label text as it is.
        /// </summary>
        public void clearGUI()
        {
            this.lblNoImgMsg.Visible = false;
            this.pictureBoxOrientation.Image = null;
        }

        /// <summary>
        /// Disposes the designer container when disposing from code, then lets the base class
        /// release the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout. The label is added to Controls before the picture box, which puts
        /// it in front in the z-order, so it shows over the docked, stretched picture. Both
        /// controls start at 169 by 150 with no auto scaling.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblNoImgMsg = new Label();
            this.pictureBoxOrientation = new PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxOrientation)).BeginInit();
            this.SuspendLayout();
            // 
            // lblNoImgMsg
            // 
            this.lblNoImgMsg.AutoSize = true;
            this.lblNoImgMsg.BackColor = SystemColors.Control;
            this.lblNoImgMsg.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblNoImgMsg.ForeColor = Color.Red;
            this.lblNoImgMsg.Location = new Point(3, 32);
            this.lblNoImgMsg.Name = "lblNoImgMsg";
            this.lblNoImgMsg.Size = new Size(151, 16);
            this.lblNoImgMsg.TabIndex = 5;
            this.lblNoImgMsg.Text = "No related orient image!";
            this.lblNoImgMsg.Visible = false;
            // 
            // pictureBoxOrientation
            // 
            this.pictureBoxOrientation.BackColor = SystemColors.Control;
            this.pictureBoxOrientation.Dock = DockStyle.Fill;
            this.pictureBoxOrientation.Location = new Point(0, 0);
            this.pictureBoxOrientation.Name = "pictureBoxOrientation";
            this.pictureBoxOrientation.Size = new Size(169, 150);
            this.pictureBoxOrientation.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBoxOrientation.TabIndex = 4;
            this.pictureBoxOrientation.TabStop = false;
            // 
            // ChildUserCtl_OrientImageCtl
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = SystemColors.ControlDark;
            this.Controls.Add(this.lblNoImgMsg);
            this.Controls.Add(this.pictureBoxOrientation);
            this.Name = "ChildUserCtl_OrientImageCtl";
            this.Size = new Size(169, 150);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxOrientation)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
