using System;
using System.Collections;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Garveza.packetLib;
using GARVEZA.NavView.factoryCfgUserControls;


namespace GARVEZA.NavView
{
	/// <summary>
	/// Summary description for SaveCfgDlg.
	/// </summary>
	public class SaveCfgDlg : System.Windows.Forms.Form 
	{
	/// <summary>
	/// Set only in txtModel_TextChanged. canSaveFile copies the text box into inModel only while
	/// this is true.
	/// </summary>
	private bool modelIsValid;
	private int inModelIdx;

		public string cfgFilePath = "";
		public ProductFactoryCfg inModel;
		
		public bool saveResult;
		public bool canceled;
	
	
	
	    private Label lblModel;
		private Label lblCfgFile;
		private TextBox txtModel;
		private TextBox txtCfgFilePath;
		private Button btnBrowse;
		private Label lblInvalidModel;
		private Label lblInstruction1;
		private Button btnSave;
		private Button btnCancel;
		private IContainer components;
		private GroupBox grpModel;
		private GroupBox groupBox1;
		private Label lblInstruction2;

		public SaveCfgDlg()
		{
			// Required for Windows Form Designer support
			InitializeComponent();
		}

	/// <summary>
	/// Setting txtModel.Text raises TextChanged, so this also validates the name and sets the Save
	/// button state.
	/// </summary>
	public void updateGUI(string modelName,string filePath)
	{
		txtModel.Text = modelName;
		txtCfgFilePath.Text = filePath;
		this.cfgFilePath = this.txtCfgFilePath.Text;
	}

	/// <summary>
	/// Runs on every edit. A valid name has 1 to 63 characters and no space character. Save is
	/// enabled only while the name is valid, and the designer starts it disabled.
	/// </summary>
	private void txtModel_TextChanged(object sender, EventArgs e)
	{
		bool tmpIsValid = true;//set default value to be true

	//no space in the name; name length < 64 
		
		if(txtModel.Text.Length<1 || txtModel.Text.Length > 63)	
		{
			tmpIsValid = false;
		}
		else
		{
			
			string text = txtModel.Text;

			for(int i=0;i < text.Length; i++)
			{
				if (text[i] == ' ')
				{
					tmpIsValid = false;
				}
			}
		}

		this.modelIsValid = tmpIsValid;
		DealWithInvalidLabel.showInvalidLbl(lblInvalidModel,modelIsValid);
		this.btnSave.Enabled = modelIsValid;

	}

	private void updateInModelName(string newName)
	{
		this.inModel.m_model = newName;
	}


	private void btnBrowse_Click(object sender, EventArgs e)
	{
		SaveFileDialog save_fd = new SaveFileDialog();
		save_fd.Filter = "xml file(*.xml)|*.xml|All file(*.*)|*.*";
		save_fd.FilterIndex = 0;
			
		if (save_fd.ShowDialog() == DialogResult.OK) 
		{
			this.cfgFilePath = save_fd.FileName;
			this.txtCfgFilePath.Text = this.cfgFilePath;
		}
	}
	
	private void btnCancel_Click(object sender, EventArgs e)
	{
		canceled = true;
		Close();
	}

	private void btnSave_Click(object sender, EventArgs e)
	{

		// Re-read here because the path may be typed in directly without using Browse.
		this.cfgFilePath = this.txtCfgFilePath.Text;
		this.saveResult = saveOneModel(this.inModel,this.cfgFilePath);

		// A failed save keeps the dialog open so another file or name can be tried.
		if(this.saveResult) //only close the window when save successfully
		{
			this.Close();
		}

	}

/// <summary>
/// Writes the whole merged list back to filePath, not only inCfg. Returns false when canSaveFile
/// refuses; otherwise returns the flag from writeCfgToXml.
/// </summary>
public bool saveOneModel(ProductFactoryCfg inCfg, string filePath)
{

	ArrayList allProduct;
	bool readResult = false;
	if(canSaveFile(filePath,inCfg,out allProduct))
	{
		if(allProduct != null)
		{
			ProductsFactoryConfig xmlCfgs = new ProductsFactoryConfig();

			// The array is sized to the list so CopyTo fills it exactly. For example, 3 models in
			// the file plus a new name gives 4 entries.
			xmlCfgs.allModelCfgs = new ProductFactoryCfg[allProduct.Count]; //for the latter save
			allProduct.CopyTo(xmlCfgs.allModelCfgs);
			xmlCfgs.writeCfgToXml(filePath,xmlCfgs.allModelCfgs,out readResult);

		}
	}
	else
	{
		readResult = false;
	}
	return readResult;
}


	/// <summary>
	///if any product in the xmlCfgFile has the same name with the new added product
	///pop up a warning box
	///if overwrtie an existing item, no need to check whether the item exists already
	///else, need to check whether the item already exists in the xmlcfg
	/// </summary>
	/// <param name="filePath"></param>
	/// <returns></returns>
private  bool canSaveFile(string filePath,ProductFactoryCfg tmpModel, out ArrayList newAllProduct)
{
	// Builds the full list to write. An empty path, a bad path, a read-only file or a No answer
	// all give false and an empty list. A missing file, or one with no readable configurations,
	// gives only tmpModel. Otherwise the list is the existing models, with tmpModel replacing its
	// namesake or appended.
	bool result = false;
	newAllProduct = new ArrayList();

	if (filePath != "")
	{
		// When called from btnSave_Click, tmpModel is inModel. The rename has to happen before
		// findSameModels, which matches on m_model.
		if(this.modelIsValid) //the model name text is valid
		{
			//first update the newProduct's model name. (may have been changed)
			updateInModelName(txtModel.Text);


		}

		System.IO.FileInfo fileInfo;

		// The FileInfo constructor throws on malformed paths. Catching it turns that into a
		// warning.
		try
		{
			fileInfo = new System.IO.FileInfo(filePath);
		}
		catch(Exception)//failed either because nothing was selected, because we thought it was valid but it wasn't, or some other reason)
		{
			MessageBox.Show("The selected configuration file is invalid. Please select another file.","Warning!");
			newAllProduct.Clear();
			return false;
		}
		
		if (fileInfo.Exists) //if the file (specified by filePath) exists already 
		{
			//check whether product exists in this file
			if (fileInfo.IsReadOnly) //if the file specified is Read only, prompt for a warning and return
			{
				MessageBox.Show("The selected configuration file is write protected. Please select another file.","Warning!");
				newAllProduct.Clear();
				result = false;
			}
			else //otherwise
			{
				//hot zone for the codes to save product configuration information.

				//step 1 get the existing configs from xmlCfgFile

				ProductsFactoryConfig _tmpXmlCfg = new ProductsFactoryConfig();
				bool hasOldCfg = false;


				// When hasOldCfg is false, the file is rewritten holding only tmpModel.
				_tmpXmlCfg.readCfgFromXml(filePath,out _tmpXmlCfg.allModelCfgs,out hasOldCfg);

				if(hasOldCfg) //the xml file contains valid xml
				{
					int indeces_of_sameModels_inXmlCfgs;
					bool hasSameModels = findSameModels(_tmpXmlCfg.allModelCfgs,tmpModel,out indeces_of_sameModels_inXmlCfgs);

					if (hasSameModels)//popup window to tell whether to overwrite existing 
					{
						DialogResult result_msgBox;

						result_msgBox = MessageBox.Show("The configuration file already contains the model <" + this.inModel.m_model + ">, " + "are you sure to overwirte the settings for them?", "Warning!",MessageBoxButtons.YesNo);
						if (result_msgBox == DialogResult.No) //do not over write. currently simply do not do anything and return false;
						{
							newAllProduct.Clear();
							result = false;
						}
						else if(result_msgBox == DialogResult.Yes)//over write. locate item already exist and overrite it.
						{
							newAllProduct.Clear();
							// This writes into _tmpXmlCfg.allModelCfgs in place. That array is not
							// used afterwards.
							newAllProduct = overwriteSameModels(_tmpXmlCfg.allModelCfgs,tmpModel,indeces_of_sameModels_inXmlCfgs);
							result = true;
						}

					}
					else // no same models; so do not need to considerring overwriting;
					{
						newAllProduct.Clear();
						newAllProduct = insertNewModel(_tmpXmlCfg.allModelCfgs,tmpModel);
						result = true;
					}
				}
				else
				{
					newAllProduct.Clear();
					newAllProduct.Add(tmpModel);
					result = true;
				}

			}
		}
		else //if the file (specified by filePath) does not exist
		{
			//just allow save function to create file specified;
			newAllProduct.Clear();
			newAllProduct.Add(tmpModel);
			result = true;
		}



	}
	else// if file name (filePath) is empty => nothing specified
	{	
		newAllProduct.Clear();
		MessageBox.Show("Please specify the configuration file you want to save.","Warning!");
		result = false;
	}
	return result;
}
	
		private  bool findSameModels(ProductFactoryCfg[] existingModels, ProductFactoryCfg modelNeedFind,out int index_sameModel_inXmlCfgs)
		{
			string[] existingModelNames = getAllModelNames(existingModels);
			bool hasSameProduct = hasSameModelName(modelNeedFind.m_model,existingModelNames,out index_sameModel_inXmlCfgs);
			return hasSameProduct;
	
		}

		/// <summary>
		/// Uses exact, case-sensitive string equality and reports only the first match. The index
		/// is 0 when nothing matches, so check the bool first.
		/// </summary>
		private bool hasSameModelName(string modelName,string[] existingModelNames, out int index_sameModel_inXmlCfgs)
		{
			index_sameModel_inXmlCfgs = 0;
			for(int i=0;i<existingModelNames.Length;i++)
			{
				if(existingModelNames[i] == modelName)
				{
					index_sameModel_inXmlCfgs = i;//index of the repeated ones;
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Names keep the array order, so a match index addresses existingModels directly.
		/// </summary>
		private  string[] getAllModelNames(ProductFactoryCfg[] existingModels)
		{
			string[] modelNames = new string[existingModels.Length];
			for (int i = 0; i < modelNames.Length; i++)
			{
				modelNames[i] = existingModels[i].m_model;
			}
			return modelNames;
		}
	
		/// <summary>
		/// Keeps count and order: [A,B,C] with a new B gives [A,B',C].
		/// </summary>
		private ArrayList overwriteSameModels(ProductFactoryCfg[] existingModels,ProductFactoryCfg tmpModel, int indeces_sameModel_inXmlCfgs)
		{
			ArrayList newModels = new ArrayList();

			existingModels[indeces_sameModel_inXmlCfgs] = tmpModel;//overwrite the existing one

			for(int i = 0; i<existingModels.Length; i++)
			{
				newModels.Add(existingModels[i]);
			}

			return newModels;

		}

		/// <summary>
		/// The new model goes last: [A,B,C] plus D gives [A,B,C,D].
		/// </summary>
		private  ArrayList insertNewModel(ProductFactoryCfg[] existingModels, ProductFactoryCfg tmpModel)
		{
			ArrayList newModels = new ArrayList();

			for(int i = 0; i<existingModels.Length; i++)
			{
				newModels.Add(existingModels[i]);
			} 

			newModels.Add(tmpModel);
			
			return newModels;
		}
	

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SaveCfgDlg));
			this.lblModel = new System.Windows.Forms.Label();
			this.lblCfgFile = new System.Windows.Forms.Label();
			this.txtModel = new System.Windows.Forms.TextBox();
			this.txtCfgFilePath = new System.Windows.Forms.TextBox();
			this.btnBrowse = new System.Windows.Forms.Button();
			this.lblInvalidModel = new System.Windows.Forms.Label();
			this.lblInstruction1 = new System.Windows.Forms.Label();
			this.btnSave = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.grpModel = new System.Windows.Forms.GroupBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.lblInstruction2 = new System.Windows.Forms.Label();
			this.grpModel.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblModel
			// 
			this.lblModel.AutoSize = true;
			this.lblModel.Location = new System.Drawing.Point(10, 80);
			this.lblModel.Name = "lblModel";
			this.lblModel.Size = new System.Drawing.Size(67, 13);
			this.lblModel.TabIndex = 0;
			this.lblModel.Text = "Model Name";
			// 
			// lblCfgFile
			// 
			this.lblCfgFile.AutoSize = true;
			this.lblCfgFile.Location = new System.Drawing.Point(9, 65);
			this.lblCfgFile.Name = "lblCfgFile";
			this.lblCfgFile.Size = new System.Drawing.Size(56, 13);
			this.lblCfgFile.TabIndex = 1;
			this.lblCfgFile.Text = "Config File";
			// 
			// txtModel
			// 
			this.txtModel.Location = new System.Drawing.Point(81, 77);
			this.txtModel.Name = "txtModel";
			this.txtModel.Size = new System.Drawing.Size(203, 20);
			this.txtModel.TabIndex = 2;
			this.txtModel.TextChanged += new System.EventHandler(this.txtModel_TextChanged);
			// 
			// txtCfgFilePath
			// 
			this.txtCfgFilePath.BackColor = System.Drawing.SystemColors.HighlightText;
			this.txtCfgFilePath.Location = new System.Drawing.Point(72, 62);
			this.txtCfgFilePath.Name = "txtCfgFilePath";
			this.txtCfgFilePath.Size = new System.Drawing.Size(187, 20);
			this.txtCfgFilePath.TabIndex = 3;
			// 
			// btnBrowse
			// 
			this.btnBrowse.Location = new System.Drawing.Point(265, 61);
			this.btnBrowse.Name = "btnBrowse";
			this.btnBrowse.Size = new System.Drawing.Size(75, 23);
			this.btnBrowse.TabIndex = 4;
			this.btnBrowse.Text = "&Browse";
			this.btnBrowse.UseVisualStyleBackColor = true;
			this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
			// 
			// lblInvalidModel
			// 
			this.lblInvalidModel.AutoSize = true;
			this.lblInvalidModel.ForeColor = System.Drawing.Color.Red;
			this.lblInvalidModel.Location = new System.Drawing.Point(290, 80);
			this.lblInvalidModel.Name = "lblInvalidModel";
			this.lblInvalidModel.Size = new System.Drawing.Size(38, 13);
			this.lblInvalidModel.TabIndex = 5;
			this.lblInvalidModel.Text = "Invalid";
			// 
			// lblInstruction1
			// 
			
			this.lblInstruction1.ForeColor = System.Drawing.SystemColors.ActiveCaption;
			this.lblInstruction1.Location = new System.Drawing.Point(6, 27);
			this.lblInstruction1.Name = "lblInstruction1";
			this.lblInstruction1.Size = new System.Drawing.Size(327, 28);
			this.lblInstruction1.TabIndex = 6;
			this.lblInstruction1.Text = "Specify the model name (a string containing up to 64 characters and no white space" +
    "):";
			//
			// btnSave
			// 
			this.btnSave.Enabled = false;
			this.btnSave.Location = new System.Drawing.Point(71, 231);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(75, 23);
			this.btnSave.TabIndex = 7;
			this.btnSave.Text = "&Save";
			this.btnSave.UseVisualStyleBackColor = true;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(241, 232);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 8;
			this.btnCancel.Text = "&Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// grpModel
			// 
			this.grpModel.Controls.Add(this.txtModel);
			this.grpModel.Controls.Add(this.lblModel);
			this.grpModel.Controls.Add(this.lblInvalidModel);
			this.grpModel.Controls.Add(this.lblInstruction1);
			this.grpModel.Location = new System.Drawing.Point(12, 9);
			this.grpModel.Name = "grpModel";
			this.grpModel.Size = new System.Drawing.Size(350,111);
			this.grpModel.TabIndex = 10;
			this.grpModel.TabStop = false;
			this.grpModel.Text = "Specify model name";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.txtCfgFilePath);
			this.groupBox1.Controls.Add(this.lblCfgFile);
			this.groupBox1.Controls.Add(this.lblInstruction2);
			this.groupBox1.Controls.Add(this.btnBrowse);
			this.groupBox1.Location = new System.Drawing.Point(12, 124);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(350, 95);
			this.groupBox1.TabIndex = 11;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Specify configuration file";
			// 
			// lblInstruction2
			// 
			this.lblInstruction2.AutoSize = true;
			this.lblInstruction2.ForeColor = System.Drawing.SystemColors.ActiveCaption;
			this.lblInstruction2.Location = new System.Drawing.Point(9, 28);
			this.lblInstruction2.Name = "lblInstruction2";
			this.lblInstruction2.Size = new System.Drawing.Size(200, 13);
			this.lblInstruction2.TabIndex = 9;
			this.lblInstruction2.Text = "The model will be saved in the file below:";
			// 
			// SaveCfgDlg
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(372, 273);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.grpModel);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnSave);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(380, 300);
			this.Name = "SaveCfgDlg";
			this.ShowIcon = false;
			this.Text = "Save configurations";
			this.grpModel.ResumeLayout(false);
			this.grpModel.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
