namespace ClothSimulation
{
    partial class SettingsForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label2 = new System.Windows.Forms.Label();
            this.constOprugeValue = new System.Windows.Forms.NumericUpDown();
            this.massValue = new System.Windows.Forms.NumericUpDown();
            this.deltaTimeValue = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label14 = new System.Windows.Forms.Label();
            this.airFrictionValue = new System.Windows.Forms.NumericUpDown();
            this.label12 = new System.Windows.Forms.Label();
            this.frictionValue = new System.Windows.Forms.NumericUpDown();
            this.clothWideValue = new System.Windows.Forms.NumericUpDown();
            this.labelv = new System.Windows.Forms.Label();
            this.clothHightValue = new System.Windows.Forms.NumericUpDown();
            this.labelh = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.closnessValue = new System.Windows.Forms.NumericUpDown();
            this.lightZ = new System.Windows.Forms.NumericUpDown();
            this.lightY = new System.Windows.Forms.NumericUpDown();
            this.lightG = new System.Windows.Forms.NumericUpDown();
            this.lightX = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.shadingMode = new System.Windows.Forms.CheckBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.loadTexture = new System.Windows.Forms.Button();
            this.SpecularA = new System.Windows.Forms.NumericUpDown();
            this.SpecularB = new System.Windows.Forms.NumericUpDown();
            this.SpecularG = new System.Windows.Forms.NumericUpDown();
            this.label10 = new System.Windows.Forms.Label();
            this.SpecularR = new System.Windows.Forms.NumericUpDown();
            this.DiffuseA = new System.Windows.Forms.NumericUpDown();
            this.DiffuseB = new System.Windows.Forms.NumericUpDown();
            this.DiffuseG = new System.Windows.Forms.NumericUpDown();
            this.label9 = new System.Windows.Forms.Label();
            this.DiffuseR = new System.Windows.Forms.NumericUpDown();
            this.AmbientA = new System.Windows.Forms.NumericUpDown();
            this.AmbientB = new System.Windows.Forms.NumericUpDown();
            this.AmbientG = new System.Windows.Forms.NumericUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this.AmbientR = new System.Windows.Forms.NumericUpDown();
            this.oddRowColorValue = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.evenRowColorValue = new System.Windows.Forms.ComboBox();
            this.resetCloth = new System.Windows.Forms.Button();
            this.defaultCloth = new System.Windows.Forms.Button();
            this.openTexture = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.constOprugeValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.massValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deltaTimeValue)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.airFrictionValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frictionValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clothWideValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clothHightValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.closnessValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lightZ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lightY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lightG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lightX)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SpecularA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SpecularB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SpecularG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SpecularR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DiffuseA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DiffuseB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DiffuseG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DiffuseR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AmbientA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AmbientB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AmbientG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AmbientR)).BeginInit();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(7, 23);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(94, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Konstanta opruge:";
            // 
            // constOprugeValue
            // 
            this.constOprugeValue.Location = new System.Drawing.Point(179, 21);
            this.constOprugeValue.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.constOprugeValue.Name = "constOprugeValue";
            this.constOprugeValue.Size = new System.Drawing.Size(62, 20);
            this.constOprugeValue.TabIndex = 2;
            this.constOprugeValue.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.constOprugeValue.ValueChanged += new System.EventHandler(this.constOpruge_ValueChanged);
            // 
            // massValue
            // 
            this.massValue.DecimalPlaces = 3;
            this.massValue.Increment = new decimal(new int[] {
            1,
            0,
            0,
            196608});
            this.massValue.Location = new System.Drawing.Point(178, 95);
            this.massValue.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.massValue.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            196608});
            this.massValue.Name = "massValue";
            this.massValue.Size = new System.Drawing.Size(62, 20);
            this.massValue.TabIndex = 4;
            this.massValue.Value = new decimal(new int[] {
            2,
            0,
            0,
            131072});
            this.massValue.ValueChanged += new System.EventHandler(this.massValue_ValueChanged);
            // 
            // deltaTimeValue
            // 
            this.deltaTimeValue.DecimalPlaces = 4;
            this.deltaTimeValue.Increment = new decimal(new int[] {
            1,
            0,
            0,
            262144});
            this.deltaTimeValue.Location = new System.Drawing.Point(178, 121);
            this.deltaTimeValue.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.deltaTimeValue.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            262144});
            this.deltaTimeValue.Name = "deltaTimeValue";
            this.deltaTimeValue.Size = new System.Drawing.Size(62, 20);
            this.deltaTimeValue.TabIndex = 5;
            this.deltaTimeValue.Value = new decimal(new int[] {
            16,
            0,
            0,
            262144});
            this.deltaTimeValue.ValueChanged += new System.EventHandler(this.deltaTimeValue_ValueChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 123);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(102, 13);
            this.label3.TabIndex = 8;
            this.label3.Text = "Vrijeme otipkavanja:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(7, 97);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(66, 13);
            this.label4.TabIndex = 9;
            this.label4.Text = "Masa tocke:";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label14);
            this.groupBox1.Controls.Add(this.airFrictionValue);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.frictionValue);
            this.groupBox1.Controls.Add(this.clothWideValue);
            this.groupBox1.Controls.Add(this.labelv);
            this.groupBox1.Controls.Add(this.clothHightValue);
            this.groupBox1.Controls.Add(this.labelh);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.closnessValue);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.deltaTimeValue);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.constOprugeValue);
            this.groupBox1.Controls.Add(this.massValue);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(250, 226);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Postavke tkanine:";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(6, 72);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(102, 13);
            this.label14.TabIndex = 18;
            this.label14.Text = "Faktor otpora zraka:";
            // 
            // airFrictionValue
            // 
            this.airFrictionValue.DecimalPlaces = 2;
            this.airFrictionValue.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.airFrictionValue.Location = new System.Drawing.Point(177, 70);
            this.airFrictionValue.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.airFrictionValue.Name = "airFrictionValue";
            this.airFrictionValue.Size = new System.Drawing.Size(62, 20);
            this.airFrictionValue.TabIndex = 17;
            this.airFrictionValue.Value = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.airFrictionValue.ValueChanged += new System.EventHandler(this.airFrictionValue_ValueChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(7, 48);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(91, 13);
            this.label12.TabIndex = 16;
            this.label12.Text = "Faktor prigusenja:";
            // 
            // frictionValue
            // 
            this.frictionValue.DecimalPlaces = 2;
            this.frictionValue.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.frictionValue.Location = new System.Drawing.Point(178, 46);
            this.frictionValue.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.frictionValue.Name = "frictionValue";
            this.frictionValue.Size = new System.Drawing.Size(62, 20);
            this.frictionValue.TabIndex = 3;
            this.frictionValue.Value = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.frictionValue.ValueChanged += new System.EventHandler(this.friction_ValueChanged);
            // 
            // clothWideValue
            // 
            this.clothWideValue.Location = new System.Drawing.Point(177, 173);
            this.clothWideValue.Minimum = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.clothWideValue.Name = "clothWideValue";
            this.clothWideValue.Size = new System.Drawing.Size(62, 20);
            this.clothWideValue.TabIndex = 7;
            this.clothWideValue.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.clothWideValue.ValueChanged += new System.EventHandler(this.clothWideValue_ValueChanged);
            // 
            // labelv
            // 
            this.labelv.AutoSize = true;
            this.labelv.Location = new System.Drawing.Point(5, 201);
            this.labelv.Name = "labelv";
            this.labelv.Size = new System.Drawing.Size(113, 13);
            this.labelv.TabIndex = 14;
            this.labelv.Text = "Vertikalan broj tocaka:";
            // 
            // clothHightValue
            // 
            this.clothHightValue.Location = new System.Drawing.Point(177, 199);
            this.clothHightValue.Minimum = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.clothHightValue.Name = "clothHightValue";
            this.clothHightValue.Size = new System.Drawing.Size(62, 20);
            this.clothHightValue.TabIndex = 8;
            this.clothHightValue.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.clothHightValue.ValueChanged += new System.EventHandler(this.clothHightValue_ValueChanged);
            // 
            // labelh
            // 
            this.labelh.AutoSize = true;
            this.labelh.Location = new System.Drawing.Point(5, 175);
            this.labelh.Name = "labelh";
            this.labelh.Size = new System.Drawing.Size(125, 13);
            this.labelh.TabIndex = 12;
            this.labelh.Text = "Horizontalan broj tocaka:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(5, 149);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(121, 13);
            this.label1.TabIndex = 11;
            this.label1.Text = "Razmak izmedu tocaka:";
            // 
            // closnessValue
            // 
            this.closnessValue.DecimalPlaces = 3;
            this.closnessValue.Increment = new decimal(new int[] {
            1,
            0,
            0,
            196608});
            this.closnessValue.Location = new System.Drawing.Point(178, 147);
            this.closnessValue.Maximum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.closnessValue.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            196608});
            this.closnessValue.Name = "closnessValue";
            this.closnessValue.Size = new System.Drawing.Size(62, 20);
            this.closnessValue.TabIndex = 6;
            this.closnessValue.Value = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.closnessValue.ValueChanged += new System.EventHandler(this.closnessValue_ValueChanged);
            // 
            // lightZ
            // 
            this.lightZ.DecimalPlaces = 1;
            this.lightZ.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.lightZ.Location = new System.Drawing.Point(152, 28);
            this.lightZ.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.lightZ.Name = "lightZ";
            this.lightZ.Size = new System.Drawing.Size(45, 20);
            this.lightZ.TabIndex = 11;
            this.lightZ.ValueChanged += new System.EventHandler(this.lightZ_ValueChanged);
            // 
            // lightY
            // 
            this.lightY.DecimalPlaces = 1;
            this.lightY.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.lightY.Location = new System.Drawing.Point(106, 28);
            this.lightY.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.lightY.Name = "lightY";
            this.lightY.Size = new System.Drawing.Size(46, 20);
            this.lightY.TabIndex = 10;
            this.lightY.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.lightY.ValueChanged += new System.EventHandler(this.lightY_ValueChanged);
            // 
            // lightG
            // 
            this.lightG.Location = new System.Drawing.Point(198, 28);
            this.lightG.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.lightG.Name = "lightG";
            this.lightG.Size = new System.Drawing.Size(43, 20);
            this.lightG.TabIndex = 12;
            this.lightG.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.lightG.ValueChanged += new System.EventHandler(this.lightG_ValueChanged);
            // 
            // lightX
            // 
            this.lightX.DecimalPlaces = 1;
            this.lightX.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.lightX.Location = new System.Drawing.Point(60, 28);
            this.lightX.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.lightX.Name = "lightX";
            this.lightX.Size = new System.Drawing.Size(45, 20);
            this.lightX.TabIndex = 9;
            this.lightX.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.lightX.ValueChanged += new System.EventHandler(this.lightX_ValueChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 30);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(43, 13);
            this.label5.TabIndex = 16;
            this.label5.Text = "Pozicija";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.shadingMode);
            this.groupBox2.Controls.Add(this.label13);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.loadTexture);
            this.groupBox2.Controls.Add(this.SpecularA);
            this.groupBox2.Controls.Add(this.SpecularB);
            this.groupBox2.Controls.Add(this.SpecularG);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.SpecularR);
            this.groupBox2.Controls.Add(this.DiffuseA);
            this.groupBox2.Controls.Add(this.DiffuseB);
            this.groupBox2.Controls.Add(this.DiffuseG);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.DiffuseR);
            this.groupBox2.Controls.Add(this.AmbientA);
            this.groupBox2.Controls.Add(this.AmbientB);
            this.groupBox2.Controls.Add(this.AmbientG);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.AmbientR);
            this.groupBox2.Controls.Add(this.oddRowColorValue);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.evenRowColorValue);
            this.groupBox2.Controls.Add(this.lightZ);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.lightY);
            this.groupBox2.Controls.Add(this.lightX);
            this.groupBox2.Controls.Add(this.lightG);
            this.groupBox2.Location = new System.Drawing.Point(12, 244);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(250, 253);
            this.groupBox2.TabIndex = 8;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Postavke svjetla, boje i teksture:";
            // 
            // shadingMode
            // 
            this.shadingMode.AutoSize = true;
            this.shadingMode.Checked = true;
            this.shadingMode.CheckState = System.Windows.Forms.CheckState.Checked;
            this.shadingMode.Location = new System.Drawing.Point(225, 142);
            this.shadingMode.Name = "shadingMode";
            this.shadingMode.Size = new System.Drawing.Size(15, 14);
            this.shadingMode.TabIndex = 39;
            this.shadingMode.UseVisualStyleBackColor = true;
            this.shadingMode.CheckedChanged += new System.EventHandler(this.shadingMode_CheckedChanged);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(7, 143);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(121, 13);
            this.label13.TabIndex = 38;
            this.label13.Text = "Ukljuci model sjencanja:";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(7, 227);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(102, 13);
            this.label11.TabIndex = 37;
            this.label11.Text = "Ucitavanje teksture:";
            // 
            // loadTexture
            // 
            this.loadTexture.Location = new System.Drawing.Point(195, 222);
            this.loadTexture.Name = "loadTexture";
            this.loadTexture.Size = new System.Drawing.Size(45, 23);
            this.loadTexture.TabIndex = 29;
            this.loadTexture.Text = "load";
            this.loadTexture.UseVisualStyleBackColor = true;
            this.loadTexture.Click += new System.EventHandler(this.loadTexture_Click);
            // 
            // SpecularA
            // 
            this.SpecularA.DecimalPlaces = 2;
            this.SpecularA.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.SpecularA.Location = new System.Drawing.Point(196, 106);
            this.SpecularA.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.SpecularA.Name = "SpecularA";
            this.SpecularA.Size = new System.Drawing.Size(45, 20);
            this.SpecularA.TabIndex = 24;
            this.SpecularA.ValueChanged += new System.EventHandler(this.SpecularA_ValueChanged);
            // 
            // SpecularB
            // 
            this.SpecularB.DecimalPlaces = 2;
            this.SpecularB.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.SpecularB.Location = new System.Drawing.Point(152, 106);
            this.SpecularB.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.SpecularB.Name = "SpecularB";
            this.SpecularB.Size = new System.Drawing.Size(45, 20);
            this.SpecularB.TabIndex = 23;
            this.SpecularB.ValueChanged += new System.EventHandler(this.SpecularB_ValueChanged);
            // 
            // SpecularG
            // 
            this.SpecularG.DecimalPlaces = 2;
            this.SpecularG.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.SpecularG.Location = new System.Drawing.Point(106, 106);
            this.SpecularG.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.SpecularG.Name = "SpecularG";
            this.SpecularG.Size = new System.Drawing.Size(45, 20);
            this.SpecularG.TabIndex = 22;
            this.SpecularG.ValueChanged += new System.EventHandler(this.SpecularG_ValueChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(6, 108);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(38, 13);
            this.label10.TabIndex = 36;
            this.label10.Text = "Spekt.";
            // 
            // SpecularR
            // 
            this.SpecularR.DecimalPlaces = 2;
            this.SpecularR.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.SpecularR.Location = new System.Drawing.Point(60, 106);
            this.SpecularR.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.SpecularR.Name = "SpecularR";
            this.SpecularR.Size = new System.Drawing.Size(45, 20);
            this.SpecularR.TabIndex = 21;
            this.SpecularR.ValueChanged += new System.EventHandler(this.SpecularR_ValueChanged);
            // 
            // DiffuseA
            // 
            this.DiffuseA.DecimalPlaces = 2;
            this.DiffuseA.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.DiffuseA.Location = new System.Drawing.Point(196, 80);
            this.DiffuseA.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.DiffuseA.Name = "DiffuseA";
            this.DiffuseA.Size = new System.Drawing.Size(45, 20);
            this.DiffuseA.TabIndex = 20;
            this.DiffuseA.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.DiffuseA.ValueChanged += new System.EventHandler(this.DiffuseA_ValueChanged);
            // 
            // DiffuseB
            // 
            this.DiffuseB.DecimalPlaces = 2;
            this.DiffuseB.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.DiffuseB.Location = new System.Drawing.Point(152, 80);
            this.DiffuseB.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.DiffuseB.Name = "DiffuseB";
            this.DiffuseB.Size = new System.Drawing.Size(45, 20);
            this.DiffuseB.TabIndex = 19;
            this.DiffuseB.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.DiffuseB.ValueChanged += new System.EventHandler(this.DiffuseB_ValueChanged);
            // 
            // DiffuseG
            // 
            this.DiffuseG.DecimalPlaces = 2;
            this.DiffuseG.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.DiffuseG.Location = new System.Drawing.Point(106, 80);
            this.DiffuseG.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.DiffuseG.Name = "DiffuseG";
            this.DiffuseG.Size = new System.Drawing.Size(45, 20);
            this.DiffuseG.TabIndex = 18;
            this.DiffuseG.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.DiffuseG.ValueChanged += new System.EventHandler(this.DiffuseG_ValueChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(6, 82);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(43, 13);
            this.label9.TabIndex = 31;
            this.label9.Text = "Difuzna";
            // 
            // DiffuseR
            // 
            this.DiffuseR.DecimalPlaces = 2;
            this.DiffuseR.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.DiffuseR.Location = new System.Drawing.Point(60, 80);
            this.DiffuseR.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.DiffuseR.Name = "DiffuseR";
            this.DiffuseR.Size = new System.Drawing.Size(45, 20);
            this.DiffuseR.TabIndex = 17;
            this.DiffuseR.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.DiffuseR.ValueChanged += new System.EventHandler(this.DiffuseR_ValueChanged);
            // 
            // AmbientA
            // 
            this.AmbientA.DecimalPlaces = 2;
            this.AmbientA.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.AmbientA.Location = new System.Drawing.Point(195, 54);
            this.AmbientA.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.AmbientA.Name = "AmbientA";
            this.AmbientA.Size = new System.Drawing.Size(45, 20);
            this.AmbientA.TabIndex = 16;
            this.AmbientA.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.AmbientA.ValueChanged += new System.EventHandler(this.AmbientA_ValueChanged);
            // 
            // AmbientB
            // 
            this.AmbientB.DecimalPlaces = 2;
            this.AmbientB.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.AmbientB.Location = new System.Drawing.Point(151, 54);
            this.AmbientB.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.AmbientB.Name = "AmbientB";
            this.AmbientB.Size = new System.Drawing.Size(45, 20);
            this.AmbientB.TabIndex = 15;
            this.AmbientB.ValueChanged += new System.EventHandler(this.AmbientB_ValueChanged);
            // 
            // AmbientG
            // 
            this.AmbientG.DecimalPlaces = 2;
            this.AmbientG.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.AmbientG.Location = new System.Drawing.Point(105, 54);
            this.AmbientG.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.AmbientG.Name = "AmbientG";
            this.AmbientG.Size = new System.Drawing.Size(45, 20);
            this.AmbientG.TabIndex = 14;
            this.AmbientG.ValueChanged += new System.EventHandler(this.AmbientG_ValueChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(5, 56);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(50, 13);
            this.label8.TabIndex = 26;
            this.label8.Text = "Ambijent.";
            // 
            // AmbientR
            // 
            this.AmbientR.DecimalPlaces = 2;
            this.AmbientR.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.AmbientR.Location = new System.Drawing.Point(59, 54);
            this.AmbientR.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.AmbientR.Name = "AmbientR";
            this.AmbientR.Size = new System.Drawing.Size(45, 20);
            this.AmbientR.TabIndex = 13;
            this.AmbientR.ValueChanged += new System.EventHandler(this.AmbientR_ValueChanged);
            // 
            // oddRowColorValue
            // 
            this.oddRowColorValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.oddRowColorValue.FormattingEnabled = true;
            this.oddRowColorValue.Items.AddRange(new object[] {
            "dsfa",
            "asfd",
            "asf",
            "asfdsa"});
            this.oddRowColorValue.Location = new System.Drawing.Point(110, 195);
            this.oddRowColorValue.Name = "oddRowColorValue";
            this.oddRowColorValue.Size = new System.Drawing.Size(131, 21);
            this.oddRowColorValue.TabIndex = 26;
            this.oddRowColorValue.SelectedValueChanged += new System.EventHandler(this.oddRowColorValue_SelectedValueChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(7, 195);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(103, 13);
            this.label7.TabIndex = 20;
            this.label7.Text = "Boja neparnog reda:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 169);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(91, 13);
            this.label6.TabIndex = 19;
            this.label6.Text = "Boja parnog reda:";
            // 
            // evenRowColorValue
            // 
            this.evenRowColorValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.evenRowColorValue.FormattingEnabled = true;
            this.evenRowColorValue.Items.AddRange(new object[] {
            "dsfa",
            "asfd",
            "asf",
            "asfdsa"});
            this.evenRowColorValue.Location = new System.Drawing.Point(110, 166);
            this.evenRowColorValue.Name = "evenRowColorValue";
            this.evenRowColorValue.Size = new System.Drawing.Size(131, 21);
            this.evenRowColorValue.TabIndex = 25;
            this.evenRowColorValue.SelectedValueChanged += new System.EventHandler(this.evenRowColorValue_SelectedValueChanged);
            // 
            // resetCloth
            // 
            this.resetCloth.Location = new System.Drawing.Point(207, 501);
            this.resetCloth.Name = "resetCloth";
            this.resetCloth.Size = new System.Drawing.Size(55, 23);
            this.resetCloth.TabIndex = 28;
            this.resetCloth.Text = "reset";
            this.resetCloth.UseVisualStyleBackColor = true;
            this.resetCloth.Click += new System.EventHandler(this.resetClothButton_Click);
            // 
            // defaultCloth
            // 
            this.defaultCloth.Location = new System.Drawing.Point(12, 501);
            this.defaultCloth.Name = "defaultCloth";
            this.defaultCloth.Size = new System.Drawing.Size(55, 23);
            this.defaultCloth.TabIndex = 27;
            this.defaultCloth.Text = "default";
            this.defaultCloth.UseVisualStyleBackColor = true;
            this.defaultCloth.Click += new System.EventHandler(this.defaultClothButton_Click);
            // 
            // openTexture
            // 
            this.openTexture.FileName = "openTexture";
            // 
            // SettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(274, 532);
            this.Controls.Add(this.defaultCloth);
            this.Controls.Add(this.resetCloth);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(290, 570);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(290, 570);
            this.Name = "SettingsForm";
            this.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Postavke";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.SettingsForm_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.constOprugeValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.massValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deltaTimeValue)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.airFrictionValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.frictionValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clothWideValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clothHightValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.closnessValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lightZ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lightY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lightG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lightX)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SpecularA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SpecularB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SpecularG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SpecularR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DiffuseA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DiffuseB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DiffuseG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DiffuseR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AmbientA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AmbientB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AmbientG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AmbientR)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown constOprugeValue;
        private System.Windows.Forms.NumericUpDown massValue;
        private System.Windows.Forms.NumericUpDown deltaTimeValue;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown closnessValue;
        private System.Windows.Forms.NumericUpDown clothWideValue;
        private System.Windows.Forms.Label labelv;
        private System.Windows.Forms.NumericUpDown clothHightValue;
        private System.Windows.Forms.Label labelh;
        private System.Windows.Forms.NumericUpDown lightG;
        private System.Windows.Forms.NumericUpDown lightX;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown lightZ;
        private System.Windows.Forms.NumericUpDown lightY;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button resetCloth;
        private System.Windows.Forms.ComboBox evenRowColorValue;
        private System.Windows.Forms.ComboBox oddRowColorValue;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button defaultCloth;
        private System.Windows.Forms.NumericUpDown AmbientA;
        private System.Windows.Forms.NumericUpDown AmbientB;
        private System.Windows.Forms.NumericUpDown AmbientG;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.NumericUpDown AmbientR;
        private System.Windows.Forms.NumericUpDown SpecularA;
        private System.Windows.Forms.NumericUpDown SpecularB;
        private System.Windows.Forms.NumericUpDown SpecularG;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.NumericUpDown SpecularR;
        private System.Windows.Forms.NumericUpDown DiffuseA;
        private System.Windows.Forms.NumericUpDown DiffuseB;
        private System.Windows.Forms.NumericUpDown DiffuseG;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.NumericUpDown DiffuseR;
        private System.Windows.Forms.OpenFileDialog openTexture;
        private System.Windows.Forms.Button loadTexture;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.NumericUpDown frictionValue;
        private System.Windows.Forms.Label label13;
        public System.Windows.Forms.CheckBox shadingMode;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.NumericUpDown airFrictionValue;
    }
}
