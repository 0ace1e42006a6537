using System.Drawing;
using System.Windows.Forms;

namespace NetworkMoniteringnitWellatia7
{
    /// <summary>
    /// ボタン列です。セルごとに有効／無効を持ち、無効なボタンは灰色で描画します。
    /// </summary>
    public class DataGridViewDisableButtonColumn : DataGridViewButtonColumn
    {
        public DataGridViewDisableButtonColumn()
        {
            this.CellTemplate = new DataGridViewDisableButtonCell();
        }
    }

    public class DataGridViewDisableButtonCell : DataGridViewButtonCell
    {
        public bool Enabled { get; set; }

        public DataGridViewDisableButtonCell()
        {
            this.Enabled = true;
        }

        // The grid clones the template for each new row, so Enabled must be copied here.
        public override object Clone()
        {
            DataGridViewDisableButtonCell cell = (DataGridViewDisableButtonCell)base.Clone();
            cell.Enabled = this.Enabled;
            return cell;
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex,
            DataGridViewElementStates elementState, object value, object formattedValue, string errorText,
            DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle,
            DataGridViewPaintParts paintParts)
        {
            if (this.Enabled)
            {
                base.Paint(graphics, clipBounds, cellBounds, rowIndex, elementState, value, formattedValue,
                    errorText, cellStyle, advancedBorderStyle, paintParts);
                return;
            }

            using (SolidBrush background = new SolidBrush(cellStyle.BackColor))
            {
                graphics.FillRectangle(background, cellBounds);
            }
            PaintBorder(graphics, clipBounds, cellBounds, cellStyle, advancedBorderStyle);

            Rectangle buttonArea = cellBounds;
            Rectangle buttonAdjustment = this.BorderWidths(advancedBorderStyle);
            buttonArea.X += buttonAdjustment.X + 2;
            buttonArea.Y += buttonAdjustment.Y + 2;
            buttonArea.Width -= buttonAdjustment.Width + 4;
            buttonArea.Height -= buttonAdjustment.Height + 4;
            graphics.FillRectangle(SystemBrushes.Control, buttonArea);
            ControlPaint.DrawBorder(graphics, buttonArea, SystemColors.ControlDark, ButtonBorderStyle.Solid);

            if (formattedValue is string)
            {
                TextRenderer.DrawText(graphics, (string)formattedValue, cellStyle.Font, buttonArea, SystemColors.GrayText);
            }
        }
    }
}
